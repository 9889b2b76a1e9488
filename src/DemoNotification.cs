/*
 * Shows the demo notice with two buttons, both of which close the form with OK. Only Demo tells
 * them apart: it is true after Continue and false after Activate, so callers must read Demo rather
 * than DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaRix
{
    /// <summary>
    /// Tells the user that the demo exports only the first 25 messages of each mbox file. Closes with
    /// OK on either choice; Demo tells which one was made.
    /// </summary>
    public class DemoNotification : Form
    {
        private Label lblMessage;
        private Button btnContinue;
        private Button btnActivate;

        /// <summary>
        /// Stays false until a button is pressed; Enter picks Continue.
        /// </summary>
        public bool Demo { get; set; }

        public DemoNotification()
        {
            InitializeComponent();
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            Demo = true;
            DialogResult = DialogResult.OK;
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            Demo = false;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnContinue = new Button();
            this.btnActivate = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new Font("Microsoft Sans Serif", 10F);
            this.lblMessage.Location = new Point(20, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(400, 60);
            this.lblMessage.Text = "You are using the demo version. It exports only the first 25 messages of each mbox file. Activate it to export all of them.";
            // 
            // btnContinue
            // 
            this.btnContinue.BackColor = Color.Navy;
            this.btnContinue.FlatStyle = FlatStyle.Flat;
            this.btnContinue.ForeColor = Color.White;
            this.btnContinue.Location = new Point(110, 95);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new Size(150, 35);
            this.btnContinue.TabIndex = 0;
            this.btnContinue.Text = "Continue with demo";
            this.btnContinue.UseVisualStyleBackColor = false;
            this.btnContinue.Click += new EventHandler(this.btnContinue_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.BackColor = Color.Navy;
            this.btnActivate.FlatStyle = FlatStyle.Flat;
            this.btnActivate.ForeColor = Color.White;
            this.btnActivate.Location = new Point(270, 95);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new Size(150, 35);
            this.btnActivate.TabIndex = 1;
            this.btnActivate.Text = "Activate now";
            this.btnActivate.UseVisualStyleBackColor = false;
            this.btnActivate.Click += new EventHandler(this.btnActivate_Click);
            // 
            // DemoNotification
            // 
            this.AcceptButton = this.btnContinue;
            this.BackColor = Color.White;
            this.ClientSize = new Size(440, 145);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.btnActivate);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DemoNotification";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Demo Version";
            this.ResumeLayout(false);
        }
    }
}
