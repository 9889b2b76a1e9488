/*
 * Shows a fixed-size dialog where the user types a licence key, then passes that key to the
 * licensing library's ActivateLicense. Activate is also the AcceptButton, so pressing Enter does
 * the same. On success the user is told to restart and the form closes with OK. On failure an
 * error is shown and the form stays open for another try, while Cancel closes it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TreeksLicensingLibrary2.EasyIntegration;

namespace TorlaRix
{
    /// <summary>
    /// Takes a licence key and asks the licensing library to activate it. Nothing is stored here.
    /// </summary>
    public class ActivateNow : Form
    {
        private Label lblKey;
        private TextBox tbxKey;
        private Button btnActivate;
        private Button btnCancel;

        TLLInterface tlli = new TLLInterface(TorlaRix.Properties.Resources.mbox_to_pst_converter, "LICENSE_KEY_PLACEHOLDER");

        public ActivateNow()
        {
            InitializeComponent();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // The key is passed exactly as typed, without trimming, so stray spaces reach the
            // library.
            if (tlli.ActivateLicense(tbxKey.Text))
            {
                MessageBox.Show(this, "Activated Successfully. Please Restart The Application.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, "Activation Failed. Please Check Your License Key.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.lblKey = new Label();
            this.tbxKey = new TextBox();
            this.btnActivate = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblKey
            // 
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new Point(20, 25);
            this.lblKey.Name = "lblKey";
            this.lblKey.Text = "License Key";
            // 
            // tbxKey
            // 
            this.tbxKey.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.tbxKey.Location = new Point(20, 45);
            this.tbxKey.Name = "tbxKey";
            this.tbxKey.Size = new Size(400, 24);
            this.tbxKey.TabIndex = 0;
            // 
            // btnActivate
            // 
            this.btnActivate.BackColor = Color.Navy;
            this.btnActivate.FlatStyle = FlatStyle.Flat;
            this.btnActivate.ForeColor = Color.White;
            this.btnActivate.Location = new Point(315, 90);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new Size(105, 35);
            this.btnActivate.TabIndex = 1;
            this.btnActivate.Text = "Activate";
            this.btnActivate.UseVisualStyleBackColor = false;
            this.btnActivate.Click += new EventHandler(this.btnActivate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Navy;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(200, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(105, 35);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ActivateNow
            // 
            this.AcceptButton = this.btnActivate;
            this.BackColor = Color.White;
            this.ClientSize = new Size(440, 140);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.tbxKey);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivateNow";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Activate Now";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
