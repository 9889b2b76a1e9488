/*
 * A sign-in dialog that connects to Exchange Web Services with an email address and password. The
 * Sign in button runs Login on a worker thread. Login reads and checks the inputs on the UI
 * thread, shows a busy image, then asks EWSClient.GetEWSClient for a client. On success it stores
 * Client and UserName and ends the dialog with OK, so the caller reads those properties
 * afterwards. Failures are reported in message boxes and leave the dialog open.
 */
using Aspose.Email.Clients.Exchange.WebService;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace TorlaRix
{
    public class OfficeLogin : Form
    {
        public IEWSClient Client { get; set; }
        public string UserName { get; set; }
        public bool AdminPermission { get; set; }

        /// <summary>
        /// Holds the running sign-in thread so btnSignin_Click can tell whether one is still alive.
        /// </summary>
        Thread LoginThread;

        private PictureBox loadImage;
        private Label label2;
        private Label label1;
        private TextBox txtPassword;
        private Button btnSignin;
        private TextBox txtEmail;

        private IContainer components = null;

        public OfficeLogin()
        {
            InitializeComponent();
            AdminPermission = false;
        }

        private void btnSignin_Click(object sender, EventArgs e)
        {
            // Each click starts a new thread, so the blocking connection call does not freeze the
            // window. A click while a sign-in is still running is ignored.
            if (LoginThread != null && LoginThread.IsAlive)
                return;
            LoginThread = new Thread(Login);
            LoginThread.Start();
        }

        /// <summary>
        /// The EWS address that Login signs in to.
        /// </summary>
        protected virtual string EwsUrl
        {
            // Virtual so a subclass can point Login at a different address.
            get { return "https://outlook.office365.com/ews/exchange.asmx"; }
        }

        private void Login()
        {
            bool inputValid = true;
            string email = null, password = null, ewsUrl = null;
            // Login runs off the UI thread, so controls are read through Invoke. Invoke waits for
            // the delegate, so inputValid and the fields' values are set before they are used below.
            this.Invoke(new MethodInvoker(() =>
            {
                email = this.txtEmail.Text;
                password = this.txtPassword.Text;
                // EwsUrl is read here, together with the controls, so one value is used for the
                // whole attempt.
                ewsUrl = EwsUrl;
                if (this.txtEmail.Text == null || this.txtEmail.Text == "")
                {
                    MessageBox.Show(this, "Please enter a valid Office 365 email address", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    inputValid = false;
                }
                else if (this.txtPassword.Text == null || this.txtPassword.Text == "")
                {
                    MessageBox.Show(this, "Please enter correct password", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    inputValid = false;
                }
            }));

            // On invalid input the message has already been shown, and no connection is tried.
            if (!inputValid)
                return;

            try
            {
                this.Invoke(new MethodInvoker(() => { this.loadImage.Visible = true; }));

                NetworkCredential nc = new NetworkCredential(email, password);
                Client = EWSClient.GetEWSClient(ewsUrl, nc);

                // A null client is treated as bad credentials: the fields are cleared, and
                // DialogResult None keeps the dialog open for another try.
                if (Client != null)
                {
                    // Sets the client's Timeout to 1000000 before the caller uses it.
                    Client.Timeout = 1000000;
                    UserName = email;
                    // Client and UserName are set before this Invoke, so both are ready when the
                    // dialog returns OK.
                    this.Invoke(new MethodInvoker(() => { DialogResult = DialogResult.OK; }));
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MessageBox.Show(this, "Invalid email or password!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.txtEmail.Text = "";
                        this.txtPassword.Text = "";
                        this.txtEmail.Focus();
                        DialogResult = DialogResult.None;
                    }));
                }

                this.Invoke(new MethodInvoker(() => { loadImage.Visible = false; }));
            }
            catch (WebException exc)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // The exception text picks the message. Failing to resolve the Office 365 host
                    // is reported as a connection problem, and any other WebException as a
                    // credential problem. The exception text becomes the message box's title.
                    if (exc.Message == "The remote name could not be resolved: 'outlook.office365.com'")
                    {
                        MessageBox.Show(this, "Please Check Your Internet Connection.", exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(this, "Please Check Your Username And Password And Try To Relogin.", exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Hides the busy image so the form returns to its idle state after an error.
                    loadImage.Visible = false;
                }));
            }
            catch (Exception exc)
            {
                // Any other failure is reported too, unless the dialog has already closed (its
                // handle is gone once OK or a close ends it, and Invoke then throws).
                if (IsHandleCreated)
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MessageBox.Show(this, "Sign in failed: " + exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        loadImage.Visible = false;
                    }));
            }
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OfficeLogin));
            this.label2 = new Label();
            this.label1 = new Label();
            this.txtPassword = new TextBox();
            this.btnSignin = new Button();
            this.txtEmail = new TextBox();
            this.loadImage = new PictureBox();
            ((ISupportInitialize)(this.loadImage)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.White;
            this.label2.Font = new Font("Microsoft Sans Serif", 10F);
            this.label2.Location = new Point(422, 165);
            this.label2.Name = "label2";
            this.label2.Size = new Size(69, 17);
            this.label2.TabIndex = 46;
            this.label2.Text = "Password";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.White;
            this.label1.Font = new Font("Microsoft Sans Serif", 10F);
            this.label1.Location = new Point(422, 110);
            this.label1.Name = "label1";
            this.label1.Size = new Size(111, 17);
            this.label1.TabIndex = 45;
            this.label1.Text = "Office 365 Email";
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new Point(424, 185);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(275, 24);
            this.txtPassword.TabIndex = 43;
            // 
            // btnSignin
            // 
            this.btnSignin.BackColor = Color.FromArgb(38, 114, 236);
            this.btnSignin.FlatStyle = FlatStyle.Flat;
            this.btnSignin.Font = new Font("Microsoft Sans Serif", 11F);
            this.btnSignin.ForeColor = Color.White;
            this.btnSignin.Location = new Point(424, 237);
            this.btnSignin.Name = "btnSignin";
            this.btnSignin.Size = new Size(88, 40);
            this.btnSignin.TabIndex = 44;
            this.btnSignin.Text = "Sign in";
            this.btnSignin.UseVisualStyleBackColor = false;
            this.btnSignin.Click += new EventHandler(this.btnSignin_Click);
            // 
            // txtEmail
            // 
            this.txtEmail.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.Location = new Point(424, 132);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(275, 24);
            this.txtEmail.TabIndex = 42;
            // 
            // loadImage
            // 
            this.loadImage.BackColor = Color.White;
            this.loadImage.Image = ((Image)(resources.GetObject("loadImage.Image")));
            this.loadImage.Location = new Point(536, 230);
            this.loadImage.Name = "loadImage";
            this.loadImage.Size = new Size(53, 50);
            this.loadImage.SizeMode = PictureBoxSizeMode.CenterImage;
            this.loadImage.TabIndex = 47;
            this.loadImage.TabStop = false;
            this.loadImage.Visible = false;
            // 
            // OfficeLogin
            // 
            this.AcceptButton = this.btnSignin;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = global::TorlaRix.Properties.Resources.office365;
            this.ClientSize = new Size(729, 348);
            this.Controls.Add(this.loadImage);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnSignin);
            this.Controls.Add(this.txtEmail);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(745, 387);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(745, 387);
            this.Name = "OfficeLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "OfficeLogin";
            ((ISupportInitialize)(this.loadImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
