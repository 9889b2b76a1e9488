/*
 * Presents an export dialog over a copy of a mail-folder tree. The user checks nodes, picks an
 * output format and options, and starts a run. The constructor copies the caller's tree and reads
 * license flags, and the radio-button handler uses those flags to restrict options and to enable
 * or disable option groups. Clicking Export checks the selection, the log path and the
 * destination, then runs a demo/license gate before StartExport. StartExport builds an
 * ExportProgress from the current control values, shows it as a modal dialog and reports the
 * result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using TreeksLicensingLibrary2.EasyIntegration;

using Aspose.Email.Storage.Mbox;

using TorlaRix.Properties;






namespace TorlaRix
{
    public partial class Export : Form
    {
        // Decalring Global Var

        private ExportProgress ExProgress;

        private List<MboxrdStorageReader> MboxFiles = new List<MboxrdStorageReader>();
        private List<Aspose.Email.MailMessage> Messages = new List<Aspose.Email.MailMessage>();
        private List<TreeNode> CheckedNodes = new List<TreeNode>();
        private List<string> MboxFilePaths = new List<string>();
        private List<int> SelectedNodes = new List<int>();
        TLLInterface tlli = new TLLInterface(TorlaRix.Properties.Resources.mbox_to_pst_converter, "LICENSE_KEY_PLACEHOLDER");
        /// <summary>
        /// Holds the source kind passed by the caller; the code compares it with "Thunderbird" and
        /// "Mbox", and treats any other value as folder-based.
        /// </summary>
        string LoadType = "";
        DirectoryInfo Thunderbird;
        /// <summary>
        /// Starts as true and is replaced by the license's IsDemo value at the end of the
        /// constructor, so it holds the real demo state only after construction.
        /// </summary>
        bool Demo = true;
        bool Business;
        bool Enterprize;
        /// <summary>
        /// Result flag for IsNodeSelected, which only ever sets it to true; btnExport_Click resets
        /// it to false before each scan.
        /// </summary>
        bool IsNodesSelected = false;




        /// <summary>
        /// Only the first root node of the caller's tree is copied, so that tree must have at least
        /// one root node. The copy is independent, so checking nodes here does not change the
        /// caller's tree.
        /// </summary>
        public Export(TreeView tree,string loadType)
        {
            
            InitializeComponent();
            LoadType = loadType;

            // These feature flags and Demo decide in RbtnCheckedChanged_CheckedChanged whether the
            // Office 365 and Exchange targets can be used.
            Business = tlli.MyLicense.AllowedFeatures.Contains("Business");
            Enterprize = tlli.MyLicense.AllowedFeatures.Contains("Enterprize");
            if (LoadType == "Thunderbird")
            {
                // Thunderbird trees are rebuilt with CreateNode so each copy is still an
                // MboxTreeNode and carries the File and Count values. The default is then switched
                // to one PST per account.
                treeViewExport.Nodes.Add(CreateNode((MboxTreeNode)tree.Nodes[0]));
                rbtnSingle.Text = "Merge All Accounts to Single PST";
                rbtnDifferent.Text="Create Seperate PST for each Account";
                rbtnDifferent.Checked = true;
                
                
            }else
            {
                // Other sources use the standard TreeNode clone, which copies the node together
                // with its whole subtree.
                treeViewExport.Nodes.Add((TreeNode)tree.Nodes[0].Clone());
                
            }
            treeViewExport.ExpandAll();
            treeViewExport.Nodes[0].EnsureVisible();
            Demo = tlli.MyLicense.IsDemo;

        }

        
        /// <summary>
        /// Loading Export Form
        /// </summary>
        private void Export_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor, so this text replaces the one set there for
            // Thunderbird. For example, LoadType "Thunderbird" ends with "Craete Seperate PST For
            // Each Account.", while rbtnSingle keeps the text from the constructor.
            if (LoadType == "Mbox")
                rbtnDifferent.Text = "Craete Seperate PST  For Each MBOX File.";
            else if (LoadType == "Thunderbird")
                rbtnDifferent.Text = "Craete Seperate PST For Each Account.";
            else
                rbtnDifferent.Text = "Craete Seperate PST For Each Folder.";
        }

        
        /// <summary>
        /// Creating Tree Node
        /// </summary>
        /// <param name="Node">MboxTreeNode Node</param>
        /// <returns>MboxTreeNode</returns>
        private MboxTreeNode CreateNode(MboxTreeNode Node)
        {
            // Copies a node and all of its descendants depth-first. Each child is cast to
            // MboxTreeNode, so any plain TreeNode below the root would throw InvalidCastException.
            // Leaf nodes return at once with no children.
            MboxTreeNode node = new MboxTreeNode(Node.Text);
            node.File = Node.File;
            node.Count = Node.Count;
            node.Name = Node.Name;
            node.Tag = Node.Tag;
            node.ImageIndex = Node.ImageIndex;
            node.SelectedImageIndex = Node.SelectedImageIndex;

            if (Node.Nodes.Count > 0)
            {
                foreach (MboxTreeNode ChildNode in Node.Nodes)
                {
                    node.Nodes.Add(CreateNode(ChildNode));
                }
            }

            return node;
        }


        private void Browse_MouseEnter(object sender, EventArgs e)
        {
            Browse.Image = Resources.Folder_1;
        }

        private void Browse_MouseLeave(object sender, EventArgs e)
        {
            Browse.Image = Resources.Folder;
        }

        /// <summary>
        /// Hovering turns the button blue with white text. Leaving sets white with blue text, not
        /// the navy/white look set in the designer, so after the first hover the resting look
        /// changes.
        /// </summary>
        private void btnExport_MouseEnter(object sender, EventArgs e)
        {
            btnExport.BackColor = Color.FromArgb(67, 130, 197);
            btnExport.ForeColor = Color.White;
        }

        private void btnExport_MouseLeave(object sender, EventArgs e)
        {
            btnExport.BackColor = Color.White;
            btnExport.ForeColor = Color.FromArgb(67, 130, 197);
        }

        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            btnCancel.BackColor = Color.FromArgb(67, 130, 197);
            btnCancel.ForeColor = Color.White;
        }

        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            btnCancel.BackColor = Color.White;
            btnCancel.ForeColor = Color.FromArgb(67, 130, 197);
        }  


        /// <summary>
        /// Exporting To Various Format Like PST, MSG etc
        /// </summary>
        
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order and only the first failure is shown. The order is:
            // at least one checked node, then a log folder if logging is on (it is on by default),
            // then a destination unless the target is Office 365 or Exchange.
            IsNodesSelected = false;
            IsNodeSelected(treeViewExport.Nodes[0]);

            if (!IsNodesSelected)
            {
                MessageBox.Show(this, "No Mbox File Selected. Please Select Atleast One Mbox File To Export.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);              
            }
            else if (cbxLogs.Checked && tbxLogFilePath.Text == "")
            {
                MessageBox.Show(this, "Please Select A Location To Save Log File.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if ((DestinationPath.Text == null || DestinationPath.Text =="") && (!radioButtonExchange.Checked && !radioButtonOffice.Checked))
            {
                MessageBox.Show(this, "Please Select A Location To Export.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // With a null or demo license, a notification dialog decides. If the user accepts
                // demo mode the export runs with Demo set. Any other OK choice opens the
                // activation dialog and does not export. Cancelling the notification does nothing.
                if (tlli.MyLicense == null  ||  tlli.MyLicense.IsDemo)
                {
                    DemoNotification obj = new DemoNotification();
                    if (obj.ShowDialog() == DialogResult.OK)
                    {
                        if (obj.Demo)
                        {
                            Demo = true;
                            StartExport();
                        }else
                        {
                            Demo = true;
                            ActivateNow obj1 = new ActivateNow();
                            obj1.ShowDialog();
                        }

                    }
                }else
                {
                    // With a full license, Demo keeps the value read from the license in the
                    // constructor.
                    StartExport();
                }
            }

        }

        private void StartExport()
        {
            try
            {
                // The button stays disabled while the modal progress dialog runs, which blocks a
                // second export from starting. Every exit path below enables it again.
                btnExport.Enabled = false;
                // Null means that no run was prepared. The cancellable Office 365 and Exchange
                // paths rely on this check further down.
                ExProgress = null;
                #region "PST"
                if (radioButtonPst.Checked)
                {
                    if (rbtnSingle.Checked)
                    {
                        // PST uses the constructor overload with a mode string: "single" merges
                        // everything into one PST and "different" splits the output according to
                        // LoadType.
                        ExProgress = new ExportProgress(treeViewExport, LoadType, comboBoxNamming.Text, DestinationPath.Text, "pst", "single", Demo,cbxDateFilter.Checked,DateFrom.Value,DateTo.Value,cbxLogs.Checked,tbxLogFilePath.Text);
                    }
                    else
                    {
                        ExProgress = new ExportProgress(treeViewExport, LoadType, comboBoxNamming.Text, DestinationPath.Text, "pst", "different", Demo, cbxDateFilter.Checked, DateFrom.Value, DateTo.Value, cbxLogs.Checked,tbxLogFilePath.Text);
                    }
                    
                }
                #endregion
                #region "MSG"
                else if (radioButtonMsg.Checked)
                {
                    // Per-message formats pass the naming convention from comboBoxNamming, which
                    // is enabled only for these formats.
                    ExProgress = new ExportProgress(treeViewExport, LoadType, comboBoxNamming.Text, DestinationPath.Text, "msg", Demo, cbxDateFilter.Checked, DateFrom.Value, DateTo.Value, cbxLogs.Checked, tbxLogFilePath.Text);
                }
                #endregion
                #region "EML"
                else if (radioButtonEml.Checked)
                {
                    ExProgress = new ExportProgress(treeViewExport, LoadType, comboBoxNamming.Text, DestinationPath.Text, "eml", Demo, cbxDateFilter.Checked, DateFrom.Value, DateTo.Value, cbxLogs.Checked, tbxLogFilePath.Text);
                }
                #endregion
                #region "RTF"
                else if (radioButtonRtf.Checked)
                {
                    ExProgress = new ExportProgress(treeViewExport, LoadType, comboBoxNamming.Text, DestinationPath.Text, "rtf", Demo, cbxDateFilter.Checked, DateFrom.Value, DateTo.Value, cbxLogs.Checked, tbxLogFilePath.Text);
                }
                #endregion
                #region "HTML"
                else if (radioButtonHtml.Checked)
                {
                    ExProgress = new ExportProgress(treeViewExport, LoadType, comboBoxNamming.Text, DestinationPath.Text, "html", Demo, cbxDateFilter.Checked, DateFrom.Value, DateTo.Value, cbxLogs.Checked, tbxLogFilePath.Text);
                }
                #endregion
                #region "MHTML"
                else if (radioButtonMhtml.Checked)
                {
                    ExProgress = new ExportProgress(treeViewExport, LoadType, comboBoxNamming.Text, DestinationPath.Text, "mhtml", Demo, cbxDateFilter.Checked, DateFrom.Value, DateTo.Value, cbxLogs.Checked, tbxLogFilePath.Text);
                }
                #endregion
                #region "OFFICE"
                else if (radioButtonOffice.Checked)
                {
                    // Two dialogs must both return OK, first the export options and then the
                    // login. If either is cancelled, ExProgress stays null and the method returns
                    // with the button enabled again.
                    Office365ExportOptions obj = new Office365ExportOptions();
                    if (obj.ShowDialog() == DialogResult.OK)
                    {
                        OfficeLogin frm = new OfficeLogin();
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // The logged-in client from the login dialog, the
                            // primary-versus-archive choice and the archive name come first in the
                            // argument list, ahead of the shared arguments.
                            ExProgress = new ExportProgress(frm.Client,treeViewExport, LoadType, comboBoxNamming.Text, DestinationPath.Text, "office", Demo, cbxDateFilter.Checked, DateFrom.Value, DateTo.Value,obj.ExportToPrimary,obj.ArchiveName, cbxLogs.Checked, tbxLogFilePath.Text);
                        }
                    }


                }
                #endregion
                #region "EXCHANGE"
                else if (radioButtonExchange.Checked)
                {
                    ExchangeExportOptions obj = new ExchangeExportOptions();
                    if (obj.ShowDialog() == DialogResult.OK)
                    {
                        ExchangeLogin frm = new ExchangeLogin();
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            ExProgress = new ExportProgress(frm.Client, treeViewExport, LoadType, comboBoxNamming.Text, DestinationPath.Text, "office", Demo, cbxDateFilter.Checked, DateFrom.Value, DateTo.Value, obj.ExportToPrimary, obj.ArchiveName, cbxLogs.Checked, tbxLogFilePath.Text);
                        }
                    }


                }
                #endregion
                else
                {
                    // Reached only when none of the format buttons is checked. In that case it
                    // falls back to the same PST export as the first branch.
                    if (rbtnSingle.Checked)
                    {
                        ExProgress = new ExportProgress(treeViewExport, LoadType, comboBoxNamming.Text, DestinationPath.Text, "pst", "single", Demo, cbxDateFilter.Checked, DateFrom.Value, DateTo.Value, cbxLogs.Checked, tbxLogFilePath.Text);
                    }
                    else
                    {
                        ExProgress = new ExportProgress(treeViewExport, LoadType, comboBoxNamming.Text, DestinationPath.Text, "pst", "different", Demo, cbxDateFilter.Checked, DateFrom.Value, DateTo.Value, cbxLogs.Checked, tbxLogFilePath.Text);
                    }

                }

                if (ExProgress == null)
                {
                    btnExport.Enabled = true;
                    return;
                }

                // The outcome depends on both the dialog result and the Error flag. OK without
                // Error shows a success message for the target; OK with Error shows nothing here;
                // any other result shows a generic error.
                if (ExProgress.ShowDialog() == DialogResult.OK)
                {
                    if (!ExProgress.Error)
                    {
                        if (radioButtonOffice.Checked)
                            MessageBox.Show(this, "Selected Files Exported Successfully To Office 365 Mailbox.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else if (radioButtonExchange.Checked)
                            MessageBox.Show(this, "Selected Files Exported Successfully To Exchange Mailbox.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else
                            MessageBox.Show(this, "Selected Files Exported Successfully To Your Specified Location Inside a Folder Named 'Raldenor'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                else
                {
                    MessageBox.Show(this, "Error Occured While Exporting!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                btnExport.Enabled = true;
            }
            catch (Exception exc)
            {
                // Any exception ends the export here: the user is told, and the button is enabled again.
                MessageBox.Show(this, "Error Occured While Exporting!\n" + exc.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnExport.Enabled = true;
            }
        }


        /// <summary>
        /// Used to check if any node selected from tree view for exporting process
        /// </summary>
        private void IsNodeSelected(TreeNode Node)
        {
            // Search stops going deeper in a branch once a checked node is found. Example: root
            // unchecked, child unchecked, grandchild checked gives true. A tree where nothing is
            // checked leaves the flag false.
            if (Node.Checked)
            {
                IsNodesSelected = true;
            }
            else
            {
                if (Node.Nodes.Count > 0)
                {
                    foreach (TreeNode node in Node.Nodes)
                    {
                        IsNodeSelected(node);
                    }
                }
            }
        }

        /// <summary>
        /// Used to cancel out
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and returns Cancel to the caller.
            DialogResult = DialogResult.Cancel;
        }


        /// <summary>
        /// Event for handling check chnages between option (PST,MSG,EML etc..)
        /// </summary>
        
        private void RbtnCheckedChanged_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being unchecked as well as the one being
            // checked. Only the newly checked button runs the license logic, but the group states
            // at the end are recomputed on every event.
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked)
            {
                // A license that is not Business, not Enterprize and not demo is treated as a Home
                // license. Choosing Office 365 or Exchange with it shows a notice and switches
                // back to PST. Switching back raises this handler again for both buttons.
                if (!Business && !Enterprize && !Demo)
                {
                    if (!radioButtonPst.Checked && !radioButtonMsg.Checked && !radioButtonEml.Checked && !radioButtonHtml.Checked && !radioButtonMhtml.Checked && !radioButtonRtf.Checked)
                    {
                        if ((rb.Name =="radioButtonOffice" || rb.Name == "radioButtonExchange") &&( radioButtonOffice.Checked || radioButtonExchange.Checked) )
                        {
                            MessageBox.Show(this, "Dear user, you are using a Home License. Please Upgrade your License to Corporate/Technician License to use this feature.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            radioButtonPst.Checked = true;
                        }
                    }
                }
                else
                {
                    // PST and the two server targets lead to further dialogs, so the button reads
                    // "Next". The file formats export directly and read "Export". Under a Home
                    // license this text is not updated.
                    if (radioButtonPst.Checked || radioButtonOffice.Checked || radioButtonExchange.Checked)
                    {
                        btnExport.Text = "Next";
                    }
                    else
                    {
                        btnExport.Text = "Export";
                    }
                   
                }
            }

            // Naming applies only to formats that write one file per message. The single/separate
            // option applies only to PST. The server targets need no destination folder.
            groupBoxNaming.Enabled = !radioButtonPst.Checked && !radioButtonExchange.Checked && !radioButtonOffice.Checked;
            groupBoxConversionOption.Enabled = radioButtonPst.Checked;
            groupBoxDestinationPath.Enabled = !radioButtonExchange.Checked && !radioButtonOffice.Checked;
        }


        private void treeViewExport_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting a child's Checked raises AfterCheck for that child, so one click spreads the
            // state down the whole subtree. Parents are never updated from their children.
            foreach (TreeNode node in e.Node.Nodes)
            {
                node.Checked = e.Node.Checked;
            }
        }

        private void treeViewExport_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The comparisons are case-sensitive and cover only the listed spellings. For example,
            // "Archive.mbx" gets image 3 (mbox-icon.png) and "Archive.MBX" gets 2
            // (folder_open.png).
            if(e.Node.Text == "mbox" || e.Node.FullPath.EndsWith(".Mbox") || e.Node.FullPath.EndsWith(".MBOX") || e.Node.FullPath.EndsWith(".mbs") || e.Node.FullPath.EndsWith(".mbx") || e.Node.FullPath.EndsWith(".mbox") || e.Node.Text == "Inbox" || e.Node.Text == "inbox" || e.Node.Text == "Outbox" || e.Node.Text == "outbox" || e.Node.Text == "Sent" || e.Node.Text == "sent" || e.Node.Text == "Spam" || e.Node.Text == "spam")
            {
                e.Node.SelectedImageIndex = 3;
            }
            else
            {
                e.Node.SelectedImageIndex = 2;
            }
        }

        /// <summary>
        /// Used to enable or disable the date filter options
        /// </summary>
        private void cbxDateFilter_CheckedChanged(object sender, EventArgs e)
        {
            // The date pickers are always passed to ExportProgress; only this checkbox value tells
            // it whether to apply them.
            groupBoxDateFilter.Enabled = cbxDateFilter.Checked;
        }

        /// <summary>
        /// Used to Browse location of log file if we want to save logs in a file
        /// </summary>
        private void BtnBrowseLogPath_Click(object sender, EventArgs e)
        {
            // Shares one folder dialog with Browse_Click, so each dialog opens on the folder
            // chosen last. Cancelling keeps the current path.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.tbxLogFilePath.Text = folderBrowserDialog.SelectedPath;
            }
        }


        /// <summary>
        /// Used to enable or disable some special field of logs creation option
        /// </summary>
        private void CbxLogs_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the path controls does not clear the path; the log-path check in
            // btnExport_Click applies only while the box is checked.
            tbxLogFilePath.Enabled = cbxLogs.Checked;
            btnBrowseLogPath.Enabled = cbxLogs.Checked;
        }

        private void Browse_Click(object sender, EventArgs e)
        {
            // The destination box is read-only, so this dialog is the only way to set the export
            // folder.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                DestinationPath.Text = folderBrowserDialog.SelectedPath;
            }

        }


    }
}
