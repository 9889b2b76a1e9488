using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TorlaRix.Tests
{
    public class ExportTests
    {
        private static readonly string[] Messages =
        {
            Ui.Message("Hello World", "alice@example.com", "Mon, 01 Jan 2024 12:00:00 +0000", "First body"),
            Ui.Message("Second: test?", "bob@example.com", "Thu, 15 Feb 2024 12:00:00 +0000", "Second body"),
            Ui.Message("Third", "carol@example.com", "Fri, 15 Mar 2024 12:00:00 +0000", "Third body")
        };

        // Ticks every node, picks the format, exports into a new folder through the demo gate and
        // returns that folder's Raldenor folder.
        private static string Export(Form export, string format, params string[] expected)
        {
            string destination = Ui.TempFolder();
            Ui.Tree(export).Nodes[0].Checked = true;
            Ui.Get<RadioButton>(export, format).Checked = true;
            Ui.Get<CheckBox>(export, "cbxLogs").Checked = false;
            Ui.Get<TextBox>(export, "DestinationPath").Text = destination;
            Assert.Equal(expected, Ui.ClickExport(export, Ui.Do("btnContinue"), Ui.Ok));
            return Path.Combine(destination, "Raldenor");
        }

        private const string Done = "Selected Files Exported Successfully To Your Specified Location Inside a Folder Named 'Raldenor'.";

        [Fact]
        public void EmlFilesHoldTheMessages()
        {
            string folder = Ui.TempFolder();
            using (Form export = Ui.Start(Ui.WriteMbox(folder, "Inbox", Messages)))
            {
                string output = Export(export, "radioButtonEml", Done);
                string[] files = Directory.GetFiles(Path.Combine(output, "Inbox")).Select(Path.GetFileName).OrderBy(f => f).ToArray();
                Assert.Equal(new[] { "Hello World.eml", "Second_ test_.eml", "Third.eml" }, files);
                Assert.Contains("First body", File.ReadAllText(Path.Combine(output, "Inbox", "Hello World.eml")));
            }
        }
    }
}
