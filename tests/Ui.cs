using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TorlaRix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorlaRix.Tests
{
    /// <summary>
    /// Drives the program the way a user does: the Export window as Program builds it, and a timer
    /// that answers each modal dialog in turn.
    /// </summary>
    public static class Ui
    {
        public static string TempFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "torlarix-test-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>An mbox message; the mbox file is the concatenation of these.</summary>
        public static string Message(string subject, string from, string date, string body = "Body text")
        {
            return "From " + from + " Mon Jan  1 00:00:00 2024\nFrom: " + from + "\nTo: me@example.com\nSubject: " + subject
                + "\nDate: " + date + "\nContent-Type: text/plain\n\n" + body + "\n\n";
        }

        public static string WriteMbox(string folder, string name, params string[] messages)
        {
            string path = Path.Combine(folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, string.Concat(messages));
            return path;
        }

        /// <summary>The Export window on the paths, as Program starts it, shown.</summary>
        public static Form Start(params string[] paths)
        {
            string loadType;
            Form export = new Export(Program.BuildTree(paths, out loadType), loadType);
            export.Show();
            return export;
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static TreeView Tree(Form export)
        {
            return Get<TreeView>(export, "treeViewExport");
        }

        /// <summary>Does what a user does in a dialog: sets text boxes, then clicks a button (by name or text).</summary>
        public static Action<Form> Do(string button, params string[] fieldValues)
        {
            return form =>
            {
                for (int i = 0; i < fieldValues.Length; i += 2)
                    form.Controls.Find(fieldValues[i], true).Single().Text = fieldValues[i + 1];
                form.Controls.Find(button, true).OfType<Button>().Concat(form.Controls.OfType<Button>().Where(b => b.Text == button)).First().PerformClick();
            };
        }

        public static readonly Action<Form> Ok = Do("OK");

        /// <summary>The one answer given to the progress dialog, which otherwise closes by itself.</summary>
        public static readonly Action<Form> Stop = Do("btnStop");

        /// <summary>
        /// Runs action while answering the modal dialogs it opens, in order, each once it is on top.
        /// Returns the texts of the message boxes among them, and fails unless each answer was used once.
        /// </summary>
        public static List<string> Answer(Action action, params Action<Form>[] answers)
        {
            List<string> messages = new List<string>();
            int next = 0;
            Form answered = null;
            DateTime deadline = DateTime.Now.AddSeconds(60);
            Timer timer = new Timer { Interval = 50 };
            bool late = false;
            timer.Tick += (sender, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (top == null || !top.Modal || !top.Visible)
                    return;
                if (DateTime.Now > deadline)
                {
                    late = true;
                    top.Close();
                    return;
                }
                // A dialog that no answer was given for is closed, and fails the count below.
                Action<Form> answer = next < answers.Length ? answers[next] : form => form.Close();
                if (top == answered || (top is ExportProgress && answer != Stop))
                    return;
                answered = top;
                if (top.GetType().Name == "MessageBoxForm")
                    messages.Add((string)top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(top));
                next++;
                top.BeginInvoke(new Action(() => answer(top)));
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            Assert.False(late, "A dialog was still open after a minute.");
            Assert.Equal(answers.Length, next);
            return messages;
        }

        public static List<string> ClickExport(Form export, params Action<Form>[] answers)
        {
            return Answer(() => Get<Button>(export, "btnExport").PerformClick(), answers);
        }
    }
}
