/*
 * Tests of the export window that is built from a path. Each test writes mail files into a
 * temporary folder, opens the window on it, and asserts on the folder tree, the option texts and
 * how the controls respond. The shared Mail message and the Profile layout feed several tests.
 * Texts flattens one tree level to its node captions, so a whole level can be compared as an
 * array. The later tests drive the export button and its dialogs through scripted steps and
 * compare the messages shown, in the order they appear.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TorlaRix.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Every mailbox that these tests write reuses this one message, so a file holding it twice
        /// should give the count of two that the Inbox check expects.
        /// </summary>
        private static readonly string Mail = Ui.Message("One", "a@example.com", "Mon, 01 Jan 2024 12:00:00 +0000");

        private static string[] Texts(TreeNode node)
        {
            // Only direct children are read, in tree order, so comparing this array checks both
            // which nodes exist and their order.
            return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        // A Thunderbird profile: two accounts, a subfolder, an index and an empty folder.
        internal static string Profile()
        {
            string profile = Ui.TempFolder();
            Ui.WriteMbox(profile, "Mail/Local Folders/Inbox", Mail, Mail);
            // The .msf file sits beside Inbox, and the profile test expects it to produce no node
            // of its own.
            Ui.WriteMbox(profile, "Mail/Local Folders/Inbox.msf", "// <!-- <mdb:mork:z v=\"1.4\"/> -->");
            // Inbox.sbd holds Inbox's subfolders, so Sub is expected beneath the Inbox node rather
            // than beside it.
            Ui.WriteMbox(profile, "Mail/Local Folders/Inbox.sbd/Sub", Mail);
            // Trash is written with no messages, and the profile test expects it to be left out,
            // since Local Folders shows only Inbox.
            Ui.WriteMbox(profile, "Mail/Local Folders/Trash");
            Ui.WriteMbox(profile, "ImapMail/imap.example.com/INBOX", Mail);
            return profile;
        }

        [Fact]
        public void MboxFilesGiveOneNodeEach()
        {
            string mbox = Ui.WriteMbox(Ui.TempFolder(), "Inbox.mbox", Mail);
            using (Form export = Ui.Start(mbox))
            {
                // The tree has one root; mbox files hang below it, and each node's Tag is expected
                // to carry the full file path.
                TreeNode root = Ui.Tree(export).Nodes[0];
                Assert.Equal(new[] { "Inbox.mbox" }, Texts(root));
                Assert.Equal(mbox, root.Nodes[0].Tag);
                Assert.Equal("Create Single PST For All MBOX FIles.", Ui.Get<RadioButton>(export, "rbtnSingle").Text);
                Assert.Equal("Craete Seperate PST  For Each MBOX File.", Ui.Get<RadioButton>(export, "rbtnDifferent").Text);
            }
        }

        [Fact]
        public void ThunderbirdProfileGivesAccountsAndMailFolders()
        {
            using (Form export = Ui.Start(Profile()))
            {
                TreeNode root = Ui.Tree(export).Nodes[0];
                // Accounts are expected as the first level under the single root, in this order.
                Assert.Equal(new[] { "Local Folders", "imap.example.com" }, Texts(root));
                Assert.Equal(new[] { "Inbox" }, Texts(root.Nodes[0]));
                Assert.Equal(new[] { "Sub" }, Texts(root.Nodes[0].Nodes[0]));
                // Count is expected to be 2 because Profile writes two copies of Mail into Inbox.
                MboxTreeNode inbox = (MboxTreeNode)root.Nodes[0].Nodes[0];
                Assert.EndsWith("Inbox", inbox.File);
                Assert.Equal(2, inbox.Count);
                Assert.Equal("Merge All Accounts to Single PST", Ui.Get<RadioButton>(export, "rbtnSingle").Text);
                Assert.Equal("Craete Seperate PST For Each Account.", Ui.Get<RadioButton>(export, "rbtnDifferent").Text);
                // For a profile, a separate output per account is expected to be the preselected
                // choice.
                Assert.True(Ui.Get<RadioButton>(export, "rbtnDifferent").Checked);
            }
        }

        [Fact]
        public void OtherFolderGivesItsTreeOfMboxFiles()
        {
            string folder = Ui.TempFolder();
            Ui.WriteMbox(folder, "top.mbox", Mail);
            Ui.WriteMbox(folder, "Archive/2023/old.mbox", Mail);
            Ui.WriteMbox(folder, "Empty/notes.txt", "not mail");
            using (Form export = Ui.Start(folder))
            {
                TreeNode root = Ui.Tree(export).Nodes[0];
                // Empty holds only a .txt file, so it is expected to be dropped. Archive is kept
                // because a level below it holds an mbox.
                Assert.Equal(new[] { "top.mbox", "Archive" }, Texts(root));
                // Archive's only child, 2023, holds old.mbox.
                Assert.Equal(new[] { "old.mbox" }, Texts(root.Nodes[1].Nodes[0]));
                Assert.Equal("Craete Seperate PST For Each Folder.", Ui.Get<RadioButton>(export, "rbtnDifferent").Text);
            }
        }

        [Fact]
        public void TickingANodeTicksItsSubtree()
        {
            using (Form export = Ui.Start(Profile()))
            {
                TreeNode local = Ui.Tree(export).Nodes[0].Nodes[0];
                // Ticking Local Folders is expected to tick both Inbox and the Sub folder beneath
                // it.
                local.Checked = true;
                Assert.True(local.Nodes[0].Checked && local.Nodes[0].Nodes[0].Checked);
                // Unticking a child cascades down to Sub but should leave the parent ticked, so
                // the cascade is expected to run only downward.
                local.Nodes[0].Checked = false;
                Assert.True(local.Checked);
                Assert.False(local.Nodes[0].Nodes[0].Checked);
            }
        }

        [Fact]
        public void EachFormatEnablesItsGroups()
        {
            using (Form export = Ui.Start(Ui.WriteMbox(Ui.TempFolder(), "Inbox", Mail)))
            {
                // Format: naming, PST options and destination enabled, and the button's text.
                foreach (string[] row in new[]
                {
                    new[] { "radioButtonMsg", "True", "False", "True", "Export" },
                    new[] { "radioButtonOffice", "False", "False", "False", "Next" },
                    new[] { "radioButtonEml", "True", "False", "True", "Export" },
                    new[] { "radioButtonExchange", "False", "False", "False", "Next" },
                    new[] { "radioButtonPst", "False", "True", "True", "Next" },
                    new[] { "radioButtonRtf", "True", "False", "True", "Export" },
                    new[] { "radioButtonHtml", "True", "False", "True", "Export" },
                    new[] { "radioButtonMhtml", "True", "False", "True", "Export" }
                })
                {
                    // Checking each format in turn relies on the radio group unchecking the
                    // previous one. The three enabled states compare as the Boolean.ToString texts
                    // True and False, beside the button caption.
                    Ui.Get<RadioButton>(export, row[0]).Checked = true;
                    Assert.Equal(row.Skip(1), new[] { "groupBoxNaming", "groupBoxConversionOption", "groupBoxDestinationPath", "btnExport" }
                        .Select(name => name == "btnExport" ? Ui.Get<Button>(export, name).Text : Ui.Get<GroupBox>(export, name).Enabled.ToString()));
                }
            }
        }

        [Fact]
        public void ExportChecksItsInputsFirst()
        {
            using (Form export = Ui.Start(Ui.WriteMbox(Ui.TempFolder(), "Inbox", Mail)))
            {
                // The expected messages follow the order of the checks: no ticked file first, then
                // the log location while cbxLogs is on, then the destination. Each step removes
                // only the cause of the message before it.
                Assert.Equal(new[] { "No Mbox File Selected. Please Select Atleast One Mbox File To Export." }, Ui.ClickExport(export, Ui.Ok));
                Ui.Tree(export).Nodes[0].Nodes[0].Checked = true;
                Assert.Equal(new[] { "Please Select A Location To Save Log File." }, Ui.ClickExport(export, Ui.Ok));
                Ui.Get<CheckBox>(export, "cbxLogs").Checked = false;
                Assert.Equal(new[] { "Please Select A Location To Export." }, Ui.ClickExport(export, Ui.Ok));
            }
        }

        [Fact]
        public void CancelClosesTheExportWindow()
        {
            string loadType;
            // Here the window is built directly and shown modally, so the Cancel button's effect
            // shows up as the DialogResult that ShowDialog returns.
            using (Form export = new Export(Program.BuildTree(new[] { Ui.WriteMbox(Ui.TempFolder(), "Inbox", Mail) }, out loadType), loadType))
            {
                Ui.Answer(() => Assert.Equal(DialogResult.Cancel, export.ShowDialog()), Ui.Do("btnCancel"));
            }
        }

        [Fact]
        public void ActivateNowIsRefusedAndExportsNothing()
        {
            string folder = Ui.TempFolder();
            using (Form export = Ui.Start(Ui.WriteMbox(folder, "Inbox", Mail)))
            {
                Ui.Tree(export).Nodes[0].Checked = true;
                Ui.Get<CheckBox>(export, "cbxLogs").Checked = false;
                Ui.Get<TextBox>(export, "DestinationPath").Text = folder;
                // The steps open activation twice, once empty and once with a key, acknowledge the
                // failure and cancel. Only the failed-activation text is expected.
                Assert.Equal(new[] { "Activation Failed. Please Check Your License Key." },
                    Ui.ClickExport(export, Ui.Do("btnActivate"), Ui.Do("btnActivate", "tbxKey", "ABCD-1234"), Ui.Ok, Ui.Do("btnCancel")));
                // No Raldenor folder may appear in the destination, which shows that the refused
                // activation exported nothing.
                Assert.False(Directory.Exists(Path.Combine(folder, "Raldenor")));
            }
        }
    }
}
