/*
 * A modal dialog that asks where exported OST data should go in an Office 365 mailbox: the primary
 * mailbox or the in-place archive, optionally inside a new named folder. Each radio button enables
 * its own folder checkbox, and each checkbox enables its name box. On Next, the click handler
 * checks the name boxes, writes ExportToPrimary and ArchiveName, and closes with OK so the caller
 * can read them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaRix
{
    public class Office365ExportOptions : Form
    {
        private Button btnCancel;
        private Button btnExport;
        private GroupBox groupBox2;
        private CheckBox cbxInPlaceArchive;
        private TextBox tbxInPlaceArchiveName;
        private CheckBox cbxPrimaryArchive;
        private RadioButton rbtnInPlaceArchive;
        private RadioButton rbtnPrimary;
        private TextBox txbArchiveNameP;
        private FolderBrowserDialog folderBrowserDialog;

        public string ArchiveName { get; set; }
        public bool ExportToPrimary { get; set; }

        private IContainer components = null;

        public Office365ExportOptions()
        {
            InitializeComponent();
            ArchiveName = "";
        }

        /// <summary>
        /// Validation looks only at the checkboxes, not at which radio button is selected. A
        /// checked box with an empty name therefore blocks Next even when the other option is
        /// chosen.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (this.cbxPrimaryArchive.Checked == true && this.txbArchiveNameP.Text == "")
            {
                MessageBox.Show(this, "Please Enter A Folder Name To Export OST File Data Inside That Folder!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txbArchiveNameP.Focus();
            }
            else if (this.cbxInPlaceArchive.Checked == true && this.tbxInPlaceArchiveName.Text == "")
            {
                MessageBox.Show(this, "Please Enter A Folder Name To Export OST File Data Inside That Folder!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tbxInPlaceArchiveName.Focus();
            }
            else
            {
                this.ExportToPrimary = this.rbtnPrimary.Checked;
                // ArchiveName keeps its earlier value (empty from the constructor) when neither
                // box is checked. Otherwise it takes the name paired with the selected radio
                // button and its checkbox. For example, choosing In-Place while only the primary
                // box is checked gives an empty name.
                if(this.cbxPrimaryArchive.Checked == true || this.cbxInPlaceArchive.Checked == true)
                    this.ArchiveName = (this.rbtnPrimary.Checked == true && this.cbxPrimaryArchive.Checked == true) ? this.txbArchiveNameP.Text : (this.rbtnInPlaceArchive.Checked == true && this.cbxInPlaceArchive.Checked == true) ? this.tbxInPlaceArchiveName.Text : "";
                // Setting DialogResult on a modal form closes it.
                DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void cbxInPlaceArchive_CheckedChanged(object sender, EventArgs e)
        {
            this.tbxInPlaceArchiveName.Enabled = cbxInPlaceArchive.Checked;
        }

        private void cbxPrimaryArchive_CheckedChanged(object sender, EventArgs e)
        {
            this.txbArchiveNameP.Enabled = cbxPrimaryArchive.Checked;
        }

        private void rbtnPrimary_CheckedChanged(object sender, EventArgs e)
        {
            this.cbxPrimaryArchive.Enabled = rbtnPrimary.Checked;
        }

        private void rbtnInPlaceArchive_CheckedChanged(object sender, EventArgs e)
        {
            this.cbxInPlaceArchive.Enabled = rbtnInPlaceArchive.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Office365ExportOptions));
            this.btnCancel = new Button();
            this.btnExport = new Button();
            this.groupBox2 = new GroupBox();
            this.cbxInPlaceArchive = new CheckBox();
            this.tbxInPlaceArchiveName = new TextBox();
            this.cbxPrimaryArchive = new CheckBox();
            this.rbtnInPlaceArchive = new RadioButton();
            this.rbtnPrimary = new RadioButton();
            this.txbArchiveNameP = new TextBox();
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Navy;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(274, 227);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(105, 35);
            this.btnCancel.TabIndex = 55;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = Color.Navy;
            this.btnExport.FlatStyle = FlatStyle.Flat;
            this.btnExport.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.ForeColor = Color.White;
            this.btnExport.ImageAlign = ContentAlignment.MiddleRight;
            this.btnExport.Location = new Point(428, 226);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(105, 35);
            this.btnExport.TabIndex = 56;
            this.btnExport.Text = "Next";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbxInPlaceArchive);
            this.groupBox2.Controls.Add(this.tbxInPlaceArchiveName);
            this.groupBox2.Controls.Add(this.cbxPrimaryArchive);
            this.groupBox2.Controls.Add(this.rbtnInPlaceArchive);
            this.groupBox2.Controls.Add(this.rbtnPrimary);
            this.groupBox2.Controls.Add(this.txbArchiveNameP);
            this.groupBox2.Location = new Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(522, 198);
            this.groupBox2.TabIndex = 52;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Export Options";
            // 
            // cbxInPlaceArchive
            // 
            this.cbxInPlaceArchive.AutoSize = true;
            this.cbxInPlaceArchive.Enabled = false;
            this.cbxInPlaceArchive.Location = new Point(61, 152);
            this.cbxInPlaceArchive.Name = "cbxInPlaceArchive";
            this.cbxInPlaceArchive.Size = new Size(220, 17);
            this.cbxInPlaceArchive.TabIndex = 34;
            this.cbxInPlaceArchive.Text = "Create a New Folder and Export Inside It.";
            this.cbxInPlaceArchive.UseVisualStyleBackColor = true;
            this.cbxInPlaceArchive.CheckedChanged += new EventHandler(this.cbxInPlaceArchive_CheckedChanged);
            // 
            // tbxInPlaceArchiveName
            // 
            this.tbxInPlaceArchiveName.Enabled = false;
            this.tbxInPlaceArchiveName.Font = new Font("Microsoft Sans Serif", 12F);
            this.tbxInPlaceArchiveName.Location = new Point(297, 146);
            this.tbxInPlaceArchiveName.Name = "tbxInPlaceArchiveName";
            this.tbxInPlaceArchiveName.Size = new Size(177, 26);
            this.tbxInPlaceArchiveName.TabIndex = 33;
            // 
            // cbxPrimaryArchive
            // 
            this.cbxPrimaryArchive.AutoSize = true;
            this.cbxPrimaryArchive.Location = new Point(62, 63);
            this.cbxPrimaryArchive.Name = "cbxPrimaryArchive";
            this.cbxPrimaryArchive.Size = new Size(220, 17);
            this.cbxPrimaryArchive.TabIndex = 32;
            this.cbxPrimaryArchive.Text = "Create a New Folder and Export Inside It.";
            this.cbxPrimaryArchive.UseVisualStyleBackColor = true;
            this.cbxPrimaryArchive.CheckedChanged += new EventHandler(this.cbxPrimaryArchive_CheckedChanged);
            // 
            // rbtnInPlaceArchive
            // 
            this.rbtnInPlaceArchive.AutoSize = true;
            this.rbtnInPlaceArchive.Font = new Font("Microsoft Sans Serif", 9F);
            this.rbtnInPlaceArchive.Location = new Point(18, 108);
            this.rbtnInPlaceArchive.Name = "rbtnInPlaceArchive";
            this.rbtnInPlaceArchive.Size = new Size(341, 19);
            this.rbtnInPlaceArchive.TabIndex = 31;
            this.rbtnInPlaceArchive.Text = "Export To In-Place Archive Mailbox (User's Online Archive)";
            this.rbtnInPlaceArchive.UseVisualStyleBackColor = true;
            this.rbtnInPlaceArchive.CheckedChanged += new EventHandler(this.rbtnInPlaceArchive_CheckedChanged);
            // 
            // rbtnPrimary
            // 
            this.rbtnPrimary.AutoSize = true;
            this.rbtnPrimary.Checked = true;
            this.rbtnPrimary.Font = new Font("Microsoft Sans Serif", 9F);
            this.rbtnPrimary.Location = new Point(19, 26);
            this.rbtnPrimary.Name = "rbtnPrimary";
            this.rbtnPrimary.Size = new Size(169, 19);
            this.rbtnPrimary.TabIndex = 29;
            this.rbtnPrimary.TabStop = true;
            this.rbtnPrimary.Text = "Export To Primary Mailbox";
            this.rbtnPrimary.UseVisualStyleBackColor = true;
            this.rbtnPrimary.CheckedChanged += new EventHandler(this.rbtnPrimary_CheckedChanged);
            // 
            // txbArchiveNameP
            // 
            this.txbArchiveNameP.Enabled = false;
            this.txbArchiveNameP.Font = new Font("Microsoft Sans Serif", 12F);
            this.txbArchiveNameP.Location = new Point(298, 57);
            this.txbArchiveNameP.Name = "txbArchiveNameP";
            this.txbArchiveNameP.Size = new Size(177, 26);
            this.txbArchiveNameP.TabIndex = 5;
            // 
            // Office365ExportOptions
            // 
            this.AcceptButton = this.btnExport;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(545, 270);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Office365ExportOptions";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Export to Office 365";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
