/*
 * End-to-end checks of the export path: each test writes mbox input, sets the export form's
 * controls, and inspects the files, PSTs and logs that ExportProgress leaves under Raldenor.
 * Export is the shared driver. It ticks the root, so every mbox node becomes a job, and it asserts
 * the messages shown during the run. The expected names follow Clean, FreePath and FileName, and
 * the expected counts follow the 25-message demo cap and the whole-day date filter.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TorlaRix.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// The three dates (1 Jan, 15 Feb, 15 Mar 2024) serve the date filter test, and the ':' and
        /// '?' in the second subject exercise Clean.
        /// </summary>
        private static readonly string[] Messages =
        {
            Ui.Message("Hello World", "alice@example.com", "Mon, 01 Jan 2024 12:00:00 +0000", "First body"),
            Ui.Message("Second: test?", "bob@example.com", "Thu, 15 Feb 2024 12:00:00 +0000", "Second body"),
            Ui.Message("Third", "carol@example.com", "Fri, 15 Mar 2024 12:00:00 +0000", "Third body")
        };

        /// <summary>
        /// The only message expected from a run that succeeds.
        /// </summary>
        private const string Done = "Selected Files Exported Successfully To Your Specified Location Inside a Folder Named 'Raldenor'.";

        // Ticks every node, picks the format, exports into a new folder through the demo gate, checks
        // the messages shown, and returns the Raldenor folder.
        private static string Export(Form export, string format, params string[] messages)
        {
            string destination = Ui.TempFolder();
            Ui.Tree(export).Nodes[0].Checked = true;
            Ui.Get<RadioButton>(export, format).Checked = true;
            // Logging is switched off when no log folder is filled in, so a test that wants a log
            // must set its folder first.
            if (Ui.Get<TextBox>(export, "tbxLogFilePath").Text == "")
                Ui.Get<CheckBox>(export, "cbxLogs").Checked = false;
            Ui.Get<TextBox>(export, "DestinationPath").Text = destination;
            // btnContinue is DemoNotification's continue-with-demo button, so every export here
            // runs with the 25-message cap.
            Assert.Equal(messages.Length == 0 ? new[] { Done } : messages, Ui.ClickExport(export, Ui.Do("btnContinue"), Ui.Ok));
            // Callers add the node texts below the root, such as "Inbox", because the output
            // folders mirror those texts.
            return Path.Combine(destination, "Raldenor");
        }

        private static Form StartOnInbox(params string[] messages)
        {
            return Ui.Start(Ui.WriteMbox(Ui.TempFolder(), "Inbox", messages.Length == 0 ? Messages : messages));
        }

        private static string[] Names(string folder)
        {
            // An ordinal sort keeps the expected arrays stable: "x (1).eml" sorts before "x.eml"
            // because a space (0x20) comes before a dot (0x2E).
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal).ToArray();
        }

        [Theory]
        [InlineData("radioButtonEml", "eml", "First body")]
        [InlineData("radioButtonMsg", "msg", "First body")]
        [InlineData("radioButtonHtml", "html", "<b>Subject:</b> Hello World")]
        [InlineData("radioButtonMhtml", "mhtml", "Content-Type: multipart/related")]
        [InlineData("radioButtonRtf", "rtf", "{\\rtf1")]
        public void EachFormatWritesAFileAMessage(string format, string extension, string content)
        {
            using (Form export = StartOnInbox())
            {
                string inbox = Path.Combine(Export(export, format), "Inbox");
                // "Second: test?" is cleaned to "Second_ test_", which shows that the subject
                // naming passes through Clean.
                Assert.Equal(new[] { "Hello World", "Second_ test_", "Third" }.Select(name => name + "." + extension), Names(inbox));
                byte[] file = File.ReadAllBytes(Path.Combine(inbox, "Hello World." + extension));
                // msg text is stored as UTF-16, so decoding from byte 0 and from byte 1 finds the
                // strings at either byte alignment.
                string text = extension == "msg" ? Encoding.Unicode.GetString(file) + Encoding.Unicode.GetString(file, 1, file.Length - 1) : Encoding.UTF8.GetString(file);
                Assert.Contains(content, text);
                // Removing the RTF paragraph breaks has no effect on the other formats.
                Assert.Contains("First body", text.Replace("\\par\n", ""));
            }
        }

        [Fact]
        public void MboxrdFromQuotingIsUndone()
        {
            // Mboxrd reading removes one '>' from each quoted From line: ">From the archive."
            // comes back as "From the archive." and ">>From a reply." as ">From a reply.".
            using (Form export = StartOnInbox(Ui.Message("Quoted", "a@example.com", "Mon, 01 Jan 2024 12:00:00 +0000", "Quoted:\n\n>From the archive.\n>>From a reply.")))
            {
                string inbox = Path.Combine(Export(export, "radioButtonEml"), "Inbox");
                Assert.Equal(new[] { "Quoted.eml" }, Names(inbox));
                Assert.Contains("\n\nFrom the archive.\n>From a reply.\n", File.ReadAllText(Path.Combine(inbox, "Quoted.eml")).Replace("\r", ""));
            }
        }

        [Fact]
        public void PstHoldsTheFoldersAndMessages()
        {
            using (Form export = Ui.Start(StartTests.Profile()))
            {
                // Single mode puts everything into one PST named after the root's text.
                Ui.Get<RadioButton>(export, "rbtnSingle").Checked = true;
                string output = Export(export, "radioButtonPst");
                string profile = Ui.Tree(export).Nodes[0].Text;
                Assert.Equal(new[] { profile + ".pst" }, Names(output));
                string pst = File.ReadAllText(Path.Combine(output, profile + ".pst"));
                Assert.Contains("Folder: /Local Folders/Inbox/Sub\r\n", pst);
                Assert.Contains("Message in: /imap.example.com/INBOX\r\nFrom: a@example.com", pst);
            }
        }

        [Fact]
        public void SeparatePstsGoByEachChildOfTheRoot()
        {
            string folder = Ui.TempFolder();
            string[] mboxes = { Ui.WriteMbox(folder, "A/one", Messages), Ui.WriteMbox(folder, "A/two", Messages), Ui.WriteMbox(folder, "B/three", Messages) };
            foreach (string[] start in new[] { mboxes, new[] { folder }, new[] { StartTests.Profile() } })
            {
                using (Form export = Ui.Start(start))
                {
                    Ui.Get<RadioButton>(export, "rbtnDifferent").Checked = true;
                    string[] psts = Ui.Tree(export).Nodes[0].Nodes.Cast<TreeNode>().Select(node => node.Text + ".pst").OrderBy(name => name, StringComparer.Ordinal).ToArray();
                    Assert.Equal(psts, Names(Export(export, "radioButtonPst")));
                }
            }
        }

        [Fact]
        public void NamingFormsAndTakenNames()
        {
            // Two copies of the first message make the second name taken, so it gets " (1)" from
            // FreePath in every naming except Autoincrement.
            using (Form export = StartOnInbox(Messages[0], Messages[0], Messages[2]))
            {
                foreach (string[] row in new[]
                {
                    new[] { "From+Subject+Date(YYYY-MM-DD)", "alice@example.com_Hello World_2024-01-01 (1).eml", "alice@example.com_Hello World_2024-01-01.eml", "carol@example.com_Third_2024-03-15.eml" },
                    new[] { "Date(DD-MM-YYYY)+From+Subject", "01-01-2024_alice@example.com_Hello World (1).eml", "01-01-2024_alice@example.com_Hello World.eml", "15-03-2024_carol@example.com_Third.eml" },
                    new[] { "Subject+Date(DD-MM-YYYY)", "Hello World_01-01-2024 (1).eml", "Hello World_01-01-2024.eml", "Third_15-03-2024.eml" },
                    new[] { "Autoincrement", "1.eml", "2.eml", "3.eml" }
                })
                {
                    Ui.Get<ComboBox>(export, "comboBoxNamming").Text = row[0];
                    // Autoincrement counts exported messages per file, giving 1, 2 and 3.
                    Assert.Equal(row.Skip(1), Names(Path.Combine(Export(export, "radioButtonEml"), "Inbox")));
                }
            }
        }

        [Fact]
        public void DateFilterKeepsWholeDays()
        {
            using (Form export = StartOnInbox())
            {
                Ui.Get<CheckBox>(export, "cbxDateFilter").Checked = true;
                // The times are dropped, so 15 Feb through 15 Mar keeps the second and third
                // messages, while 1 Jan falls outside.
                Ui.Get<DateTimePicker>(export, "DateFrom").Value = new DateTime(2024, 2, 15, 23, 0, 0);
                Ui.Get<DateTimePicker>(export, "DateTo").Value = new DateTime(2024, 3, 15, 1, 0, 0);
                Assert.Equal(new[] { "Second_ test_.eml", "Third.eml" }, Names(Path.Combine(Export(export, "radioButtonEml"), "Inbox")));
            }
        }

        [Fact]
        public void DemoExportsTheFirst25MessagesOfEachFile()
        {
            string[] thirty = Enumerable.Range(1, 30).Select(i => Ui.Message("M" + i, "a@example.com", "Mon, 01 Jan 2024 12:00:00 +0000")).ToArray();
            using (Form export = StartOnInbox(thirty))
            {
                Ui.Get<ComboBox>(export, "comboBoxNamming").Text = "Subject";
                string[] names = Names(Path.Combine(Export(export, "radioButtonEml"), "Inbox"));
                Assert.Equal(25, names.Length);
                Assert.Contains("M25.eml", names);
                Assert.DoesNotContain("M26.eml", names);
            }
        }

        [Fact]
        public void StopEndsTheExport()
        {
            string folder = Ui.TempFolder();
            // A full run would write 40 × 25 = 1000 files, so finding fewer than 1000 shows the
            // worker stopped at a cancellation check.
            string[] mboxes = Enumerable.Range(1, 40).Select(i => Ui.WriteMbox(folder, "mbox" + i, Enumerable.Repeat(Messages[0], 25).ToArray())).ToArray();
            using (Form export = Ui.Start(mboxes))
            {
                Ui.Tree(export).Nodes[0].Checked = true;
                Ui.Get<RadioButton>(export, "radioButtonEml").Checked = true;
                Ui.Get<CheckBox>(export, "cbxLogs").Checked = false;
                Ui.Get<TextBox>(export, "DestinationPath").Text = folder;
                Assert.Equal(new[] { "Error Occured While Exporting!" }, Ui.ClickExport(export, Ui.Do("btnContinue"), Ui.Stop, Ui.Ok));
                Assert.True(Directory.GetFiles(Path.Combine(folder, "Raldenor"), "*.eml", SearchOption.AllDirectories).Length < 1000);
            }
        }

        [Fact]
        public void UnreadableMboxIsLoggedAndReported()
        {
            string folder = Ui.TempFolder();
            string good = Ui.WriteMbox(folder, "good", Messages);
            string bad = Ui.WriteMbox(folder, "bad", "this is not an mbox file\n");
            using (Form export = Ui.Start(good, bad))
            {
                Ui.Get<TextBox>(export, "tbxLogFilePath").Text = folder;
                string error = bad + ": Failed to find mbox From marker.";
                Export(export, "radioButtonEml", "Export Failed:\n" + error);
                string log = File.ReadAllText(Directory.GetFiles(folder, "Export Log *.txt").Single());
                Assert.Equal(good + ": 3 messages exported\nError: " + error + "\n", log.Replace("\r", ""));
            }
        }
    }
}
