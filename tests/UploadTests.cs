/*
 * Tests of the two upload formats. Each test starts the export window on an Inbox of two messages,
 * points the TORLARIX_MAILBOX_DIR environment variable at a fresh temporary folder, ticks
 * everything and picks a format. Scripted dialog steps then choose a target, sign in and
 * acknowledge messages. The test then reads the .eml files found under that folder, arranged by
 * account, mailbox part and folder name. The last test walks the option and sign-in checks in
 * order and expects nothing to be written.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TorlaRix.Tests
{
    public class UploadTests
    {
        // Starts on an Inbox mbox of two messages with the mailbox stand-in in a new folder, ticks
        // everything and picks the upload; returns the stand-in's folder.
        private static string Prepare(Form export, string upload)
        {
            string mailboxes = Ui.TempFolder();
            // The variable is process-wide, so it stays set after the test; each Prepare call
            // overwrites it with a new folder.
            Environment.SetEnvironmentVariable("TORLARIX_MAILBOX_DIR", mailboxes);
            Ui.Tree(export).Nodes[0].Checked = true;
            // Turning off cbxLogs avoids the log-location check, which would otherwise stop the
            // export first.
            Ui.Get<CheckBox>(export, "cbxLogs").Checked = false;
            Ui.Get<RadioButton>(export, upload).Checked = true;
            return mailboxes;
        }

        private static Form StartOnInbox()
        {
            // The two messages have distinct subjects and bodies, so AssertUploaded can count the
            // files and still find a specific one.
            return Ui.Start(Ui.WriteMbox(Ui.TempFolder(), "Inbox",
                Ui.Message("Hello", "a@example.com", "Mon, 01 Jan 2024 12:00:00 +0000", "Hello body"),
                Ui.Message("Bye", "b@example.com", "Tue, 02 Jan 2024 12:00:00 +0000", "Bye body")));
        }

        private static void AssertUploaded(string folder)
        {
            // Only .eml files directly in the folder are read, so each uploaded message is
            // expected as its own file at that level.
            string[] bodies = Directory.GetFiles(folder, "*.eml").Select(File.ReadAllText).ToArray();
            Assert.Equal(2, bodies.Length);
            // Matching both subject and body checks that the content arrived, not just the number
            // of files.
            Assert.Contains(bodies, body => body.Contains("Subject: Hello") && body.Contains("Hello body"));
        }

        [Fact]
        public void Office365UploadsIntoANewFolderOfThePrimaryMailbox()
        {
            using (Form export = StartOnInbox())
            {
                string mailboxes = Prepare(export, "radioButtonOffice");
                Assert.Equal(new[] { "Selected Files Exported Successfully To Office 365 Mailbox." }, Ui.ClickExport(export,
                    Ui.Do("btnContinue"),
                    form => { Ui.Get<CheckBox>(form, "cbxPrimaryArchive").Checked = true; Ui.Do("btnExport", "txbArchiveNameP", "Imported")(form); },
                    Ui.Do("btnSignin", "txtEmail", "user@example.com", "txtPassword", "secret"),
                    Ui.Ok));
                // The path is the account, then Primary, then the name typed into txbArchiveNameP,
                // then the source mailbox name Inbox.
                AssertUploaded(Path.Combine(mailboxes, "user@example.com", "Primary", "Imported", "Inbox"));
                // Archive is expected to exist but stay empty, because only the primary option was
                // ticked.
                Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(mailboxes, "user@example.com", "Archive")));
            }
        }

        [Fact]
        public void ExchangeUploadsIntoTheArchive()
        {
            using (Form export = StartOnInbox())
            {
                string mailboxes = Prepare(export, "radioButtonExchange");
                Assert.Equal(new[] { "Selected Files Exported Successfully To Exchange Mailbox." }, Ui.ClickExport(export,
                    Ui.Do("btnContinue"),
                    form => { Ui.Get<RadioButton>(form, "rbtnInPlaceArchive").Checked = true; Ui.Do("btnExport")(form); },
                    Ui.Do("btnSignin", "txtServer", "mail.example.com", "txtEmail", "user@example.com", "txtPassword", "secret"),
                    Ui.Ok));
                // With rbtnInPlaceArchive chosen and no folder name typed, the messages are
                // expected directly under Archive in an Inbox folder.
                AssertUploaded(Path.Combine(mailboxes, "user@example.com", "Archive", "Inbox"));
            }
        }

        [Fact]
        public void OptionsAndSignInCheckTheirFields()
        {
            using (Form export = StartOnInbox())
            {
                string mailboxes = Prepare(export, "radioButtonOffice");
                // A mailbox folder that is a file makes the sign-in fail with an IOException.
                string notAFolder = Path.Combine(Ui.TempFolder(), "file");
                File.WriteAllText(notAFolder, "");
                // This starts true, so the final assertion fails if the last step never runs.
                bool spinnerLeft = true;
                // Each message answers the step before it: cbxPrimaryArchive ticked with no name,
                // sign-in with empty fields, sign-in with only an email, then sign-in with a
                // password while the mailbox folder path is a file.
                Assert.Equal(new[]
                {
                    "Please Enter A Folder Name To Export OST File Data Inside That Folder!",
                    "Please enter a valid Office 365 email address",
                    "Please enter correct password",
                    "Sign in failed: The file '" + notAFolder + "' already exists."
                }, Ui.ClickExport(export,
                    Ui.Do("btnContinue"),
                    form => { Ui.Get<CheckBox>(form, "cbxPrimaryArchive").Checked = true; Ui.Do("btnExport")(form); },
                    Ui.Ok,
                    form => { Ui.Get<CheckBox>(form, "cbxPrimaryArchive").Checked = false; Ui.Do("btnExport")(form); },
                    Ui.Do("btnSignin"),
                    Ui.Ok,
                    Ui.Do("btnSignin", "txtEmail", "user@example.com"),
                    Ui.Ok,
                    form => { Environment.SetEnvironmentVariable("TORLARIX_MAILBOX_DIR", notAFolder); Ui.Do("btnSignin", "txtPassword", "secret")(form); },
                    Ui.Ok,
                    form => { spinnerLeft = Ui.Get<PictureBox>(form, "loadImage").Visible; form.Close(); }));
                // The loading image is expected to be hidden again after the failed sign-in.
                Assert.False(spinnerLeft);
                // The first folder stays empty because the failing sign-in was pointed at the file
                // path instead.
                Assert.Empty(Directory.GetFileSystemEntries(mailboxes));
            }
        }
    }
}
