/*
 * Exports the ticked mbox files on a BackgroundWorker while a progress bar and a Stop button are
 * shown. The constructors copy the options and walk the tree once into Jobs. Showing the form
 * starts the worker, whose DoWork reads each mbox file message by message and sends each message
 * to one sink chosen by Format: a folder inside a PST, a folder in a mailbox through the EWS
 * client, or one file per message in a folder tree under DestinationPath\Raldenor. Failures of
 * single files are collected in Errors and, if asked, in a timestamped log; RunWorkerCompleted
 * turns the outcome into Error and DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Aspose.Email;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Clients.Exchange.WebService;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Mbox;
using Aspose.Email.Storage.Pst;

namespace TorlaRix
{
    /// <summary>
    /// Progress dialog that exports every ticked mbox node of the tree off the UI thread. It closes
    /// with OK when done, with Error set when anything failed, and with Cancel when stopped.
    /// </summary>
    public class ExportProgress : Form
    {
        /// <summary>
        /// Set only when the run was not cancelled; it is true when any job, or the worker itself,
        /// failed.
        /// </summary>
        public bool Error { get; set; }

        // Each ticked mbox node: its file, and the texts of the nodes from below the root down to it.
        private List<KeyValuePair<string, string[]>> Jobs = new List<KeyValuePair<string, string[]>>();
        /// <summary>
        /// Filled on the worker thread and read only in RunWorkerCompleted, after the worker has
        /// finished.
        /// </summary>
        private List<string> Errors = new List<string>();
        /// <summary>
        /// Format is "pst", "office" or a file format; PstMode is empty except through the PST
        /// constructor.
        /// </summary>
        private string RootText, Naming, DestinationPath, Format, PstMode, LogPath;
        private bool Demo, DateFilter, Logs;
        private DateTime DateFrom, DateTo;
        /// <summary>
        /// Null unless the mailbox constructor was used, and read only when Format is "office".
        /// </summary>
        private IEWSClient Client;
        private bool ExportToPrimary;
        /// <summary>
        /// An empty string means messages go straight under the mailbox root, with no extra folder.
        /// </summary>
        private string ArchiveName = "";

        private BackgroundWorker worker;
        private ProgressBar progressBar;
        private Label lblStatus;
        private Button btnStop;

        /// <summary>
        /// "rtf" has no entry because SaveFile builds RTF text itself instead of calling Save.
        /// </summary>
        private static readonly Dictionary<string, SaveOptions> Options = new Dictionary<string, SaveOptions>
        {
            { "msg", SaveOptions.DefaultMsgUnicode }, { "eml", SaveOptions.DefaultEml }, { "html", SaveOptions.DefaultHtml }, { "mhtml", SaveOptions.DefaultMhtml }
        };

        /// <summary>
        /// PST export: one PST for everything ("single"), or one for each child of the root ("different").
        /// </summary>
        public ExportProgress(TreeView tree, string loadType, string naming, string destinationPath, string format, string pstMode, bool demo, bool dateFilter, DateTime dateFrom, DateTime dateTo, bool logs, string logPath)
        {
            InitializeComponent();
            // The tree's first root node names the single PST and is never itself a level in
            // output paths.
            RootText = tree.Nodes[0].Text;
            Naming = naming;
            DestinationPath = destinationPath;
            Format = format;
            PstMode = pstMode;
            Demo = demo;
            DateFilter = dateFilter;
            // Times are dropped so the filter works in whole days: a DateFrom of 23:00 on 15 Feb
            // still admits a message sent at 12:00 that day.
            DateFrom = dateFrom.Date;
            DateTo = dateTo.Date;
            Logs = logs;
            LogPath = logPath;
            // A pre-order walk, so Jobs follow the order of the nodes in the tree.
            AddJobs(tree.Nodes[0]);
        }

        /// <summary>
        /// One file a message, in "msg", "eml", "rtf", "html" or "mhtml".
        /// </summary>
        public ExportProgress(TreeView tree, string loadType, string naming, string destinationPath, string format, bool demo, bool dateFilter, DateTime dateFrom, DateTime dateTo, bool logs, string logPath)
            : this(tree, loadType, naming, destinationPath, format, "", demo, dateFilter, dateFrom, dateTo, logs, logPath)
        {
        }

        /// <summary>
        /// Upload ("office") to the signed-in mailbox: the primary one or the in-place archive, inside
        /// a new folder named archiveName when that is not empty.
        /// </summary>
        public ExportProgress(IEWSClient client, TreeView tree, string loadType, string naming, string destinationPath, string format, bool demo, bool dateFilter, DateTime dateFrom, DateTime dateTo, bool exportToPrimary, string archiveName, bool logs, string logPath)
            : this(tree, loadType, naming, destinationPath, format, demo, dateFilter, dateFrom, dateTo, logs, logPath)
        {
            // The chained constructors have already run with an empty PstMode before these mailbox
            // fields are set.
            Client = client;
            ExportToPrimary = exportToPrimary;
            ArchiveName = archiveName;
        }

        private void AddJobs(TreeNode node)
        {
            // Only ticked nodes whose Tag is a string path become jobs, but every node is still
            // descended into, so ticked files under unticked folders are still found.
            if (node.Checked && node.Tag is string)
            {
                List<string> folders = new List<string>();
                // Walks up until it reaches the root, inserting each text at the front, so for
                // Root > A > one the array is ["A", "one"]; the root's own text is left out.
                for (TreeNode n = node; n.Parent != null; n = n.Parent)
                    folders.Insert(0, n.Text);
                Jobs.Add(new KeyValuePair<string, string[]>((string)node.Tag, folders.ToArray()));
            }
            foreach (TreeNode child in node.Nodes)
                AddJobs(child);
        }

        private void ExportProgress_Shown(object sender, EventArgs e)
        {
            // The worker starts only once the form is visible, so its progress reports have a
            // shown form to update.
            worker.RunWorkerAsync();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Cancellation is cooperative; the worker notices it only at its next per-message
            // check, so the message being written still finishes.
            btnStop.Enabled = false;
            worker.CancelAsync();
        }

        /// <summary>
        /// Runs on a pool thread and must not touch controls, which is why all status goes through
        /// ReportProgress.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string output = Path.Combine(DestinationPath, "Raldenor");
            // Keyed by cleaned PST name, so all jobs that map to the same name share one open PST
            // until the finally block.
            Dictionary<string, PersonalStorage> psts = new Dictionary<string, PersonalStorage>();
            // If this log file cannot be created, the exception leaves DoWork before any job runs
            // and reaches RunWorkerCompleted as e.Error.
            StreamWriter log = Logs ? new StreamWriter(Path.Combine(LogPath, "Export Log " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".txt")) : null;
            try
            {
                foreach (KeyValuePair<string, string[]> job in Jobs)
                {
                    // Counts only messages that pass the date filter; it feeds the Autoincrement
                    // names, which restart at 1 for each mbox file.
                    int exported = 0;
                    // This catch is per job, so one unreadable file is recorded and the remaining
                    // files are still exported.
                    try
                    {
                        FolderInfo pstFolder = null;
                        string folder = null;
                        if (Format == "pst")
                            pstFolder = PstFolder(psts, output, job.Value);
                        else if (Format == "office")
                            folder = MailboxFolder(job.Value);
                        else
                            folder = Directory.CreateDirectory(Path.Combine(output, Path.Combine(Array.ConvertAll(job.Value, Clean)))).FullName;

                        using (MboxrdStorageReader reader = new MboxrdStorageReader(job.Key))
                        {
                            // total only scales the bar; in the demo a 30-message file gives a
                            // total of 25, so the bar reaches 100 at the cap.
                            int total = Demo ? Math.Min(reader.GetTotalItemsCount(), 25) : reader.GetTotalItemsCount();
                            MailMessage message;
                            // The demo exports only the first 25 messages of each mbox file.
                            for (int read = 0; (!Demo || read < 25) && (message = reader.ReadNextMessage()) != null; read++)
                            {
                                // Returning here still runs the finally block, so PSTs and the log
                                // are closed, but the current job gets no log line.
                                if (worker.CancellationPending)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                // Compares dates only, so with From 15 Feb and To 15 Mar, messages
                                // from both of those days are kept.
                                if (!DateFilter || (message.Date.Date >= DateFrom && message.Date.Date <= DateTo))
                                {
                                    // Incremented before saving, so Autoincrement names start at
                                    // 1.
                                    exported++;
                                    if (pstFolder != null)
                                        pstFolder.AddMessage(MapiMessage.FromMailMessage(message));
                                    else if (Format == "office")
                                        Client.AppendMessage(folder, message);
                                    else
                                        SaveFile(message, folder, exported);
                                }
                                // Counts messages read, not exported, so filtered-out messages
                                // still move the bar. For the 12th read with a total of 25, this
                                // gives 12 * 100 / 25 = 48. Max guards a total of 0, and Min caps
                                // the result at 100.
                                worker.ReportProgress(Math.Min(100, (read + 1) * 100 / Math.Max(total, 1)), "Mbox File: " + job.Key + "\nMessages Exported: " + exported);
                            }
                        }
                        // Written only for a job that ran to its end.
                        if (log != null)
                            log.WriteLine(job.Key + ": " + exported + " messages exported");
                    }
                    catch (Exception ex)
                    {
                        // The path prefix lets the final error box and the log say which file
                        // failed.
                        Errors.Add(job.Key + ": " + ex.Message);
                        if (log != null)
                            log.WriteLine("Error: " + job.Key + ": " + ex.Message);
                    }
                }
            }
            finally
            {
                // Runs on normal end, on cancel and on an escaping exception, so every PST opened
                // in this run is disposed.
                foreach (PersonalStorage pst in psts.Values)
                    pst.Dispose();
                if (log != null)
                    log.Dispose();
            }
        }

        // The PST folder for a node: in one PST for everything, or in the PST of its top node.
        private FolderInfo PstFolder(Dictionary<string, PersonalStorage> psts, string output, string[] folders)
        {
            // In "single" mode the name is the root's text; otherwise it is the top node below the
            // root, so the job ["A", "one"] goes into A.pst.
            string name = Clean(PstMode == "single" ? RootText : folders[0]);
            PersonalStorage pst;
            if (!psts.TryGetValue(name, out pst))
                psts[name] = pst = PersonalStorage.Create(FreePath(Directory.CreateDirectory(output).FullName, name, ".pst"), FileFormatVersion.Unicode);
            FolderInfo folder = pst.RootFolder;
            foreach (string text in folders)
                folder = folder.GetSubFolder(text) ?? folder.AddSubFolder(text);
            return folder;
        }

        // The mailbox folder for a node, under the new folder ArchiveName when that is not empty.
        private string MailboxFolder(string[] folders)
        {
            // The in-place archive root is used unless the primary mailbox was chosen.
            string uri = ExportToPrimary ? Client.MailboxInfo.RootUri : Client.MailboxInfo.ArchiveRootUri;
            List<string> names = new List<string>(folders);
            if (ArchiveName != "")
                names.Insert(0, ArchiveName);
            foreach (string name in names)
            {
                ExchangeFolderInfo info;
                // Each level is reused if it exists and created if not, and uri steps down one
                // level at a time, so the deepest folder's uri is returned.
                if (!Client.FolderExists(uri, name, out info))
                    info = Client.CreateFolder(uri, name);
                uri = info.Uri;
            }
            return uri;
        }

        private void SaveFile(MailMessage message, string folder, int number)
        {
            // A taken name gets a number, so a second "Hello World" becomes "Hello World (1).eml"
            // and nothing is overwritten.
            string path = FreePath(folder, FileName(message, number), "." + Format);
            if (Format == "rtf")
                File.WriteAllText(path, Rtf(message));
            else
                message.Save(path, Options[Format]);
        }

        /// <summary>
        /// The file name that the naming choice gives: its parts, subject, sender and date, in its order.
        /// </summary>
        private string FileName(MailMessage message, int number)
        {
            if (Naming == "Autoincrement")
                return number.ToString();
            List<string> parts = new List<string>();
            foreach (string part in Naming.Split('+'))
            {
                if (part == "From")
                    parts.Add(message.From.Address);
                else if (part == "Date(YYYY-MM-DD)")
                    parts.Add(message.Date.ToString("yyyy-MM-dd"));
                else if (part == "Date(DD-MM-YYYY)")
                    parts.Add(message.Date.ToString("dd-MM-yyyy"));
                else
                    parts.Add(message.Subject);
            }
            // Cleaning after the join also fixes the subject, so "Second: test?" becomes "Second_
            // test_".
            return Clean(string.Join("_", parts));
        }

        // Replaces the characters that a file name can't hold.
        private static string Clean(string name)
        {
            // Replaces \ / : * ? " < > | and control characters with '_', then trims spaces and
            // trailing dots.
            name = Regex.Replace(name, "[\\\\/:*?\"<>|\\x00-\\x1f]", "_").Trim().TrimEnd('.');
            // An empty result becomes "_", and anything longer than 100 characters is cut to 100.
            return name.Length == 0 ? "_" : name.Length > 100 ? name.Substring(0, 100) : name;
        }

        // A path in folder for name that is not taken yet: a taken one gets a number.
        private static string FreePath(string folder, string name, string extension)
        {
            string path = Path.Combine(folder, name + extension);
            // Tries " (1)", " (2)" and so on until a free name is found; only files are checked,
            // not folders.
            for (int i = 1; File.Exists(path); i++)
                path = Path.Combine(folder, name + " (" + i + ")" + extension);
            return path;
        }

        // A rich text file of the headers and the text body.
        private static string Rtf(MailMessage message)
        {
            // The RTF header sets Arial as font 0, and \fs20 sets the size in half-points, which
            // is 10 point.
            StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\f0\\fs20\n");
            foreach (string[] header in new[] { new[] { "From", message.From.ToString() }, new[] { "To", message.To }, new[] { "Cc", message.CC }, new[] { "Date", message.Date.ToString() }, new[] { "Subject", message.Subject } })
                rtf.Append("\\b ").Append(header[0]).Append(":\\b0  ").Append(RtfText(header[1])).Append("\\par\n");
            // An empty paragraph separates the five bold header lines from the body.
            return rtf.Append("\\par\n").Append(RtfText(message.Body)).Append("}").ToString();
        }

        private static string RtfText(string text)
        {
            StringBuilder rtf = new StringBuilder();
            // Carriage returns are dropped so that a CRLF pair gives one \par, not two.
            foreach (char c in text.Replace("\r", ""))
            {
                if (c == '\\' || c == '{' || c == '}')
                    rtf.Append('\\').Append(c);
                else if (c == '\n')
                    rtf.Append("\\par\n");
                else if (c > 127)
                    rtf.Append("\\u").Append((short)c).Append('?');
                else
                    rtf.Append(c);
            }
            return rtf.ToString();
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, so updating the controls here is allowed.
            progressBar.Value = e.ProgressPercentage;
            lblStatus.Text = (string)e.UserState;
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error holds an exception that escaped DoWork outside the per-job catch, such as a
            // failure to create the log.
            if (e.Error != null)
                Errors.Add(e.Error.Message);
            // A stopped run closes without the error box and leaves Error false.
            if (e.Cancelled)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            Error = Errors.Count > 0;
            if (Error)
                MessageBox.Show(this, "Export Failed:\n" + string.Join("\n", Errors), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The form has no control box, so Stop is the only way out before the run ends; the worker
        /// is set up to report progress and accept cancellation.
        /// </summary>
        private void InitializeComponent()
        {
            this.worker = new BackgroundWorker();
            this.progressBar = new ProgressBar();
            this.lblStatus = new Label();
            this.btnStop = new Button();
            this.SuspendLayout();
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new DoWorkEventHandler(this.Worker_DoWork);
            this.worker.ProgressChanged += new ProgressChangedEventHandler(this.Worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new Point(20, 15);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(480, 40);
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(20, 60);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(480, 23);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = Color.Navy;
            this.btnStop.FlatStyle = FlatStyle.Flat;
            this.btnStop.ForeColor = Color.White;
            this.btnStop.Location = new Point(395, 95);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new Size(105, 35);
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new EventHandler(this.btnStop_Click);
            // 
            // ExportProgress
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(520, 145);
            this.ControlBox = false;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnStop);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "ExportProgress";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Exporting";
            this.Shown += new EventHandler(this.ExportProgress_Shown);
            this.ResumeLayout(false);
        }
    }
}
