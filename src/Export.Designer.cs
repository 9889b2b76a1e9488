namespace TorlaRix
{
    partial class Export
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Export));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewExport = new System.Windows.Forms.TreeView();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnBrowseLogPath = new System.Windows.Forms.Button();
            this.tbxLogFilePath = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbxLogs = new System.Windows.Forms.CheckBox();
            this.cbxDateFilter = new System.Windows.Forms.CheckBox();
            this.groupBoxDateFilter = new System.Windows.Forms.GroupBox();
            this.groupBoxAdvanceOptions = new System.Windows.Forms.GroupBox();
            this.cbxEmpty = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.tbxLogPath = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxLog = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DateTo = new System.Windows.Forms.DateTimePicker();
            this.DateFrom = new System.Windows.Forms.DateTimePicker();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.groupBoxConversionOption = new System.Windows.Forms.GroupBox();
            this.rbtnSingle = new System.Windows.Forms.RadioButton();
            this.rbtnDifferent = new System.Windows.Forms.RadioButton();
            this.groupBoxNaming = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxNamming = new System.Windows.Forms.ComboBox();
            this.groupBoxDestinationPath = new System.Windows.Forms.GroupBox();
            this.Browse = new System.Windows.Forms.PictureBox();
            this.DestinationPath = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonExchange = new System.Windows.Forms.RadioButton();
            this.radioButtonOffice = new System.Windows.Forms.RadioButton();
            this.radioButtonEml = new System.Windows.Forms.RadioButton();
            this.radioButtonMsg = new System.Windows.Forms.RadioButton();
            this.radioButtonMhtml = new System.Windows.Forms.RadioButton();
            this.radioButtonRtf = new System.Windows.Forms.RadioButton();
            this.radioButtonHtml = new System.Windows.Forms.RadioButton();
            this.radioButtonPst = new System.Windows.Forms.RadioButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxDateFilter.SuspendLayout();
            this.groupBoxAdvanceOptions.SuspendLayout();
            this.groupBoxConversionOption.SuspendLayout();
            this.groupBoxNaming.SuspendLayout();
            this.groupBoxDestinationPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browse)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewExport);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel2.Controls.Add(this.cbxDateFilter);
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxDateFilter);
            this.splitContainer1.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer1.Panel2.Controls.Add(this.btnExport);
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxConversionOption);
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxNaming);
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxDestinationPath);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(993, 665);
            this.splitContainer1.SplitterDistance = 286;
            this.splitContainer1.TabIndex = 3;
            // 
            // treeViewExport
            // 
            this.treeViewExport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewExport.CheckBoxes = true;
            this.treeViewExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewExport.ImageIndex = 1;
            this.treeViewExport.ImageList = this.imageListTree;
            this.treeViewExport.Location = new System.Drawing.Point(0, 0);
            this.treeViewExport.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.treeViewExport.Name = "treeViewExport";
            this.treeViewExport.SelectedImageIndex = 3;
            this.treeViewExport.ShowNodeToolTips = true;
            this.treeViewExport.Size = new System.Drawing.Size(286, 665);
            this.treeViewExport.TabIndex = 0;
            this.treeViewExport.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewExport_AfterCheck);
            this.treeViewExport.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewExport_AfterSelect);
            // 
            // imageListTree
            // 
            this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTree.Images.SetKeyName(0, "Thunderbird-icon.png");
            this.imageListTree.Images.SetKeyName(1, "folder_close.PNG");
            this.imageListTree.Images.SetKeyName(2, "folder_open.png");
            this.imageListTree.Images.SetKeyName(3, "mbox-icon.png");
            this.imageListTree.Images.SetKeyName(4, "desktop-icon.png");
            this.imageListTree.Images.SetKeyName(5, "apple-mail.png");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnBrowseLogPath);
            this.groupBox2.Controls.Add(this.tbxLogFilePath);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cbxLogs);
            this.groupBox2.Location = new System.Drawing.Point(11, 405);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(679, 90);
            this.groupBox2.TabIndex = 60;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Advance Options";
            // 
            // btnBrowseLogPath
            // 
            this.btnBrowseLogPath.BackColor = System.Drawing.Color.Navy;
            this.btnBrowseLogPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseLogPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseLogPath.ForeColor = System.Drawing.Color.White;
            this.btnBrowseLogPath.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBrowseLogPath.Location = new System.Drawing.Point(549, 30);
            this.btnBrowseLogPath.Name = "btnBrowseLogPath";
            this.btnBrowseLogPath.Size = new System.Drawing.Size(105, 31);
            this.btnBrowseLogPath.TabIndex = 57;
            this.btnBrowseLogPath.Text = "Browse";
            this.btnBrowseLogPath.UseVisualStyleBackColor = false;
            this.btnBrowseLogPath.Click += new System.EventHandler(this.BtnBrowseLogPath_Click);
            // 
            // tbxLogFilePath
            // 
            this.tbxLogFilePath.BackColor = System.Drawing.Color.White;
            this.tbxLogFilePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.tbxLogFilePath.Location = new System.Drawing.Point(233, 36);
            this.tbxLogFilePath.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxLogFilePath.Name = "tbxLogFilePath";
            this.tbxLogFilePath.ReadOnly = true;
            this.tbxLogFilePath.Size = new System.Drawing.Size(303, 23);
            this.tbxLogFilePath.TabIndex = 30;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label6.Location = new System.Drawing.Point(133, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = "Select Location : ";
            // 
            // cbxLogs
            // 
            this.cbxLogs.AutoSize = true;
            this.cbxLogs.Checked = true;
            this.cbxLogs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxLogs.Location = new System.Drawing.Point(15, 38);
            this.cbxLogs.Name = "cbxLogs";
            this.cbxLogs.Size = new System.Drawing.Size(86, 17);
            this.cbxLogs.TabIndex = 5;
            this.cbxLogs.Text = "Create Logs ";
            this.cbxLogs.UseVisualStyleBackColor = true;
            this.cbxLogs.CheckedChanged += new System.EventHandler(this.CbxLogs_CheckedChanged);
            // 
            // cbxDateFilter
            // 
            this.cbxDateFilter.AutoSize = true;
            this.cbxDateFilter.Location = new System.Drawing.Point(27, 325);
            this.cbxDateFilter.Name = "cbxDateFilter";
            this.cbxDateFilter.Size = new System.Drawing.Size(15, 14);
            this.cbxDateFilter.TabIndex = 36;
            this.cbxDateFilter.UseVisualStyleBackColor = true;
            this.cbxDateFilter.CheckedChanged += new System.EventHandler(this.cbxDateFilter_CheckedChanged);
            // 
            // groupBoxDateFilter
            // 
            this.groupBoxDateFilter.Controls.Add(this.groupBoxAdvanceOptions);
            this.groupBoxDateFilter.Controls.Add(this.label1);
            this.groupBoxDateFilter.Controls.Add(this.label2);
            this.groupBoxDateFilter.Controls.Add(this.DateTo);
            this.groupBoxDateFilter.Controls.Add(this.DateFrom);
            this.groupBoxDateFilter.Enabled = false;
            this.groupBoxDateFilter.Location = new System.Drawing.Point(10, 325);
            this.groupBoxDateFilter.Name = "groupBoxDateFilter";
            this.groupBoxDateFilter.Size = new System.Drawing.Size(680, 67);
            this.groupBoxDateFilter.TabIndex = 17;
            this.groupBoxDateFilter.TabStop = false;
            this.groupBoxDateFilter.Text = "         Date Filter";
            // 
            // groupBoxAdvanceOptions
            // 
            this.groupBoxAdvanceOptions.Controls.Add(this.cbxEmpty);
            this.groupBoxAdvanceOptions.Controls.Add(this.button1);
            this.groupBoxAdvanceOptions.Controls.Add(this.tbxLogPath);
            this.groupBoxAdvanceOptions.Controls.Add(this.label5);
            this.groupBoxAdvanceOptions.Controls.Add(this.cbxLog);
            this.groupBoxAdvanceOptions.Location = new System.Drawing.Point(4, 73);
            this.groupBoxAdvanceOptions.Name = "groupBoxAdvanceOptions";
            this.groupBoxAdvanceOptions.Size = new System.Drawing.Size(520, 113);
            this.groupBoxAdvanceOptions.TabIndex = 60;
            this.groupBoxAdvanceOptions.TabStop = false;
            this.groupBoxAdvanceOptions.Text = "Advance Options";
            // 
            // cbxEmpty
            // 
            this.cbxEmpty.AutoSize = true;
            this.cbxEmpty.Checked = true;
            this.cbxEmpty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxEmpty.Location = new System.Drawing.Point(160, 33);
            this.cbxEmpty.Name = "cbxEmpty";
            this.cbxEmpty.Size = new System.Drawing.Size(119, 17);
            this.cbxEmpty.TabIndex = 58;
            this.cbxEmpty.Text = " Skip Empty Folders";
            this.cbxEmpty.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Navy;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.Location = new System.Drawing.Point(402, 65);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(105, 31);
            this.button1.TabIndex = 57;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // tbxLogPath
            // 
            this.tbxLogPath.BackColor = System.Drawing.Color.White;
            this.tbxLogPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.tbxLogPath.Location = new System.Drawing.Point(115, 69);
            this.tbxLogPath.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxLogPath.Name = "tbxLogPath";
            this.tbxLogPath.ReadOnly = true;
            this.tbxLogPath.Size = new System.Drawing.Size(277, 23);
            this.tbxLogPath.TabIndex = 30;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label5.Location = new System.Drawing.Point(15, 75);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 29;
            this.label5.Text = "Select Location : ";
            // 
            // cbxLog
            // 
            this.cbxLog.AutoSize = true;
            this.cbxLog.Checked = true;
            this.cbxLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxLog.Location = new System.Drawing.Point(19, 33);
            this.cbxLog.Name = "cbxLog";
            this.cbxLog.Size = new System.Drawing.Size(86, 17);
            this.cbxLog.TabIndex = 5;
            this.cbxLog.Text = "Create Logs ";
            this.cbxLog.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.label1.Location = new System.Drawing.Point(354, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 18);
            this.label1.TabIndex = 34;
            this.label1.Text = "To : ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.label2.Location = new System.Drawing.Point(45, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 18);
            this.label2.TabIndex = 33;
            this.label2.Text = "From : ";
            // 
            // DateTo
            // 
            this.DateTo.Location = new System.Drawing.Point(393, 28);
            this.DateTo.Name = "DateTo";
            this.DateTo.Size = new System.Drawing.Size(200, 20);
            this.DateTo.TabIndex = 32;
            // 
            // DateFrom
            // 
            this.DateFrom.Location = new System.Drawing.Point(101, 29);
            this.DateFrom.Name = "DateFrom";
            this.DateFrom.Size = new System.Drawing.Size(200, 20);
            this.DateFrom.TabIndex = 31;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Navy;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(429, 622);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 35);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.Navy;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.Location = new System.Drawing.Point(585, 622);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(105, 35);
            this.btnExport.TabIndex = 16;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnExport.MouseEnter += new System.EventHandler(this.btnExport_MouseEnter);
            this.btnExport.MouseLeave += new System.EventHandler(this.btnExport_MouseLeave);
            // 
            // groupBoxConversionOption
            // 
            this.groupBoxConversionOption.Controls.Add(this.rbtnSingle);
            this.groupBoxConversionOption.Controls.Add(this.rbtnDifferent);
            this.groupBoxConversionOption.Location = new System.Drawing.Point(8, 251);
            this.groupBoxConversionOption.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxConversionOption.Name = "groupBoxConversionOption";
            this.groupBoxConversionOption.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxConversionOption.Size = new System.Drawing.Size(682, 66);
            this.groupBoxConversionOption.TabIndex = 14;
            this.groupBoxConversionOption.TabStop = false;
            this.groupBoxConversionOption.Text = "PST Conversion Options";
            this.groupBoxConversionOption.Enter += new System.EventHandler(this.cbxDateFilter_CheckedChanged);
            // 
            // rbtnSingle
            // 
            this.rbtnSingle.AutoSize = true;
            this.rbtnSingle.Checked = true;
            this.rbtnSingle.Location = new System.Drawing.Point(21, 28);
            this.rbtnSingle.Name = "rbtnSingle";
            this.rbtnSingle.Size = new System.Drawing.Size(206, 17);
            this.rbtnSingle.TabIndex = 0;
            this.rbtnSingle.TabStop = true;
            this.rbtnSingle.Text = "Create Single PST For All MBOX FIles.";
            this.rbtnSingle.UseVisualStyleBackColor = true;
            // 
            // rbtnDifferent
            // 
            this.rbtnDifferent.AutoSize = true;
            this.rbtnDifferent.Location = new System.Drawing.Point(334, 28);
            this.rbtnDifferent.Name = "rbtnDifferent";
            this.rbtnDifferent.Size = new System.Drawing.Size(231, 17);
            this.rbtnDifferent.TabIndex = 0;
            this.rbtnDifferent.Text = "Craete Seperate PST  For Each MBOX File.";
            this.rbtnDifferent.UseVisualStyleBackColor = true;
            // 
            // groupBoxNaming
            // 
            this.groupBoxNaming.Controls.Add(this.label3);
            this.groupBoxNaming.Controls.Add(this.comboBoxNamming);
            this.groupBoxNaming.Enabled = false;
            this.groupBoxNaming.Location = new System.Drawing.Point(8, 161);
            this.groupBoxNaming.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxNaming.Name = "groupBoxNaming";
            this.groupBoxNaming.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxNaming.Size = new System.Drawing.Size(682, 82);
            this.groupBoxNaming.TabIndex = 14;
            this.groupBoxNaming.TabStop = false;
            this.groupBoxNaming.Text = "Naming Convention ( Applicable Only For Mails )";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 41);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(214, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Select Naming Convention For Saving Mails";
            // 
            // comboBoxNamming
            // 
            this.comboBoxNamming.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.comboBoxNamming.FormattingEnabled = true;
            this.comboBoxNamming.Items.AddRange(new object[] {
            "Subject",
            "Subject+Date(YYYY-MM-DD)",
            "Subject+Date(DD-MM-YYYY)",
            "Date(YYYY-MM-DD)+Subject",
            "From+Subject+Date(DD-MM-YYYY)",
            "From+Subject+Date(YYYY-MM-DD)",
            "Date(DD-MM-YYYY)+From+Subject",
            "Date(YYYY-MM-DD)+From+Subject",
            "Autoincrement"});
            this.comboBoxNamming.Location = new System.Drawing.Point(250, 36);
            this.comboBoxNamming.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.comboBoxNamming.Name = "comboBoxNamming";
            this.comboBoxNamming.Size = new System.Drawing.Size(311, 23);
            this.comboBoxNamming.TabIndex = 0;
            this.comboBoxNamming.Text = "Subject";
            // 
            // groupBoxDestinationPath
            // 
            this.groupBoxDestinationPath.Controls.Add(this.Browse);
            this.groupBoxDestinationPath.Controls.Add(this.DestinationPath);
            this.groupBoxDestinationPath.Controls.Add(this.label4);
            this.groupBoxDestinationPath.Location = new System.Drawing.Point(10, 514);
            this.groupBoxDestinationPath.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxDestinationPath.Name = "groupBoxDestinationPath";
            this.groupBoxDestinationPath.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxDestinationPath.Size = new System.Drawing.Size(680, 90);
            this.groupBoxDestinationPath.TabIndex = 1;
            this.groupBoxDestinationPath.TabStop = false;
            this.groupBoxDestinationPath.Text = "Destination Path";
            // 
            // Browse
            // 
            this.Browse.Image = global::TorlaRix.Properties.Resources.Folder;
            this.Browse.Location = new System.Drawing.Point(612, 26);
            this.Browse.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Browse.Name = "Browse";
            this.Browse.Size = new System.Drawing.Size(48, 46);
            this.Browse.TabIndex = 2;
            this.Browse.TabStop = false;
            this.Browse.Click += new System.EventHandler(this.Browse_Click);
            this.Browse.MouseEnter += new System.EventHandler(this.Browse_MouseEnter);
            this.Browse.MouseLeave += new System.EventHandler(this.Browse_MouseLeave);
            // 
            // DestinationPath
            // 
            this.DestinationPath.BackColor = System.Drawing.Color.White;
            this.DestinationPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.DestinationPath.Location = new System.Drawing.Point(134, 39);
            this.DestinationPath.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DestinationPath.Name = "DestinationPath";
            this.DestinationPath.ReadOnly = true;
            this.DestinationPath.Size = new System.Drawing.Size(460, 23);
            this.DestinationPath.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 44);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Select Destination Path";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonExchange);
            this.groupBox1.Controls.Add(this.radioButtonOffice);
            this.groupBox1.Controls.Add(this.radioButtonEml);
            this.groupBox1.Controls.Add(this.radioButtonMsg);
            this.groupBox1.Controls.Add(this.radioButtonMhtml);
            this.groupBox1.Controls.Add(this.radioButtonRtf);
            this.groupBox1.Controls.Add(this.radioButtonHtml);
            this.groupBox1.Controls.Add(this.radioButtonPst);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox1.Size = new System.Drawing.Size(682, 137);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Select Export Option";
            // 
            // radioButtonExchange
            // 
            this.radioButtonExchange.AutoSize = true;
            this.radioButtonExchange.Location = new System.Drawing.Point(36, 109);
            this.radioButtonExchange.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButtonExchange.Name = "radioButtonExchange";
            this.radioButtonExchange.Size = new System.Drawing.Size(130, 17);
            this.radioButtonExchange.TabIndex = 1;
            this.radioButtonExchange.Text = "Live Exchange Server";
            this.radioButtonExchange.UseVisualStyleBackColor = true;
            this.radioButtonExchange.CheckedChanged += new System.EventHandler(this.RbtnCheckedChanged_CheckedChanged);
            // 
            // radioButtonOffice
            // 
            this.radioButtonOffice.AutoSize = true;
            this.radioButtonOffice.Location = new System.Drawing.Point(358, 109);
            this.radioButtonOffice.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButtonOffice.Name = "radioButtonOffice";
            this.radioButtonOffice.Size = new System.Drawing.Size(74, 17);
            this.radioButtonOffice.TabIndex = 0;
            this.radioButtonOffice.Text = "Office 365";
            this.radioButtonOffice.UseVisualStyleBackColor = true;
            this.radioButtonOffice.CheckedChanged += new System.EventHandler(this.RbtnCheckedChanged_CheckedChanged);
            // 
            // radioButtonEml
            // 
            this.radioButtonEml.AutoSize = true;
            this.radioButtonEml.Location = new System.Drawing.Point(36, 81);
            this.radioButtonEml.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButtonEml.Name = "radioButtonEml";
            this.radioButtonEml.Size = new System.Drawing.Size(135, 17);
            this.radioButtonEml.TabIndex = 0;
            this.radioButtonEml.Text = "EML ( RFC 822 (.eml) ) ";
            this.radioButtonEml.UseVisualStyleBackColor = true;
            this.radioButtonEml.CheckedChanged += new System.EventHandler(this.RbtnCheckedChanged_CheckedChanged);
            // 
            // radioButtonMsg
            // 
            this.radioButtonMsg.AutoSize = true;
            this.radioButtonMsg.Location = new System.Drawing.Point(36, 53);
            this.radioButtonMsg.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButtonMsg.Name = "radioButtonMsg";
            this.radioButtonMsg.Size = new System.Drawing.Size(160, 17);
            this.radioButtonMsg.TabIndex = 0;
            this.radioButtonMsg.Text = "MSG ( Mail Message (.msg) )";
            this.radioButtonMsg.UseVisualStyleBackColor = true;
            this.radioButtonMsg.CheckedChanged += new System.EventHandler(this.RbtnCheckedChanged_CheckedChanged);
            // 
            // radioButtonMhtml
            // 
            this.radioButtonMhtml.AutoSize = true;
            this.radioButtonMhtml.Location = new System.Drawing.Point(358, 81);
            this.radioButtonMhtml.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButtonMhtml.Name = "radioButtonMhtml";
            this.radioButtonMhtml.Size = new System.Drawing.Size(254, 17);
            this.radioButtonMhtml.TabIndex = 0;
            this.radioButtonMhtml.Text = "MHTML ( Save e-mails as MHTML Web Pages )";
            this.radioButtonMhtml.UseVisualStyleBackColor = true;
            this.radioButtonMhtml.CheckedChanged += new System.EventHandler(this.RbtnCheckedChanged_CheckedChanged);
            // 
            // radioButtonRtf
            // 
            this.radioButtonRtf.AutoSize = true;
            this.radioButtonRtf.Location = new System.Drawing.Point(358, 27);
            this.radioButtonRtf.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButtonRtf.Name = "radioButtonRtf";
            this.radioButtonRtf.Size = new System.Drawing.Size(208, 17);
            this.radioButtonRtf.TabIndex = 0;
            this.radioButtonRtf.Text = "RTF ( Save e-mails as Rich Text Files )";
            this.radioButtonRtf.UseVisualStyleBackColor = true;
            this.radioButtonRtf.CheckedChanged += new System.EventHandler(this.RbtnCheckedChanged_CheckedChanged);
            // 
            // radioButtonHtml
            // 
            this.radioButtonHtml.AutoSize = true;
            this.radioButtonHtml.Location = new System.Drawing.Point(358, 53);
            this.radioButtonHtml.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButtonHtml.Name = "radioButtonHtml";
            this.radioButtonHtml.Size = new System.Drawing.Size(236, 17);
            this.radioButtonHtml.TabIndex = 0;
            this.radioButtonHtml.Text = "HTML ( Save e-mails as HTML Web Pages )";
            this.radioButtonHtml.UseVisualStyleBackColor = true;
            this.radioButtonHtml.CheckedChanged += new System.EventHandler(this.RbtnCheckedChanged_CheckedChanged);
            // 
            // radioButtonPst
            // 
            this.radioButtonPst.AutoSize = true;
            this.radioButtonPst.Checked = true;
            this.radioButtonPst.Location = new System.Drawing.Point(36, 27);
            this.radioButtonPst.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButtonPst.Name = "radioButtonPst";
            this.radioButtonPst.Size = new System.Drawing.Size(170, 17);
            this.radioButtonPst.TabIndex = 0;
            this.radioButtonPst.TabStop = true;
            this.radioButtonPst.Text = "PST ( Microsoft Outlook (.pst) )";
            this.radioButtonPst.UseVisualStyleBackColor = true;
            this.radioButtonPst.CheckedChanged += new System.EventHandler(this.RbtnCheckedChanged_CheckedChanged);
            // 
            // Export
            // 
            this.AcceptButton = this.btnExport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(993, 665);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(888, 542);
            this.Name = "Export";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export";
            this.Load += new System.EventHandler(this.Export_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxDateFilter.ResumeLayout(false);
            this.groupBoxDateFilter.PerformLayout();
            this.groupBoxAdvanceOptions.ResumeLayout(false);
            this.groupBoxAdvanceOptions.PerformLayout();
            this.groupBoxConversionOption.ResumeLayout(false);
            this.groupBoxConversionOption.PerformLayout();
            this.groupBoxNaming.ResumeLayout(false);
            this.groupBoxNaming.PerformLayout();
            this.groupBoxDestinationPath.ResumeLayout(false);
            this.groupBoxDestinationPath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browse)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeViewExport;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.GroupBox groupBoxNaming;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxNamming;
        private System.Windows.Forms.GroupBox groupBoxDestinationPath;
        private System.Windows.Forms.PictureBox Browse;
        private System.Windows.Forms.TextBox DestinationPath;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonEml;
        private System.Windows.Forms.RadioButton radioButtonMsg;
        private System.Windows.Forms.RadioButton radioButtonMhtml;
        private System.Windows.Forms.RadioButton radioButtonPst;
        private System.Windows.Forms.RadioButton radioButtonHtml;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.GroupBox groupBoxConversionOption;
        private System.Windows.Forms.RadioButton rbtnSingle;
        private System.Windows.Forms.RadioButton rbtnDifferent;
        private System.Windows.Forms.RadioButton radioButtonRtf;
        private System.Windows.Forms.RadioButton radioButtonOffice;
        private System.Windows.Forms.ImageList imageListTree;
        private System.Windows.Forms.GroupBox groupBoxDateFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker DateTo;
        private System.Windows.Forms.DateTimePicker DateFrom;
        private System.Windows.Forms.CheckBox cbxDateFilter;
        private System.Windows.Forms.RadioButton radioButtonExchange;
        private System.Windows.Forms.GroupBox groupBoxAdvanceOptions;
        private System.Windows.Forms.CheckBox cbxEmpty;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox tbxLogPath;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox cbxLog;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnBrowseLogPath;
        private System.Windows.Forms.TextBox tbxLogFilePath;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox cbxLogs;
    }
}
