/*
 * Reuses OfficeLogin's checks and sign-in and adds a server box. EwsUrl puts the trimmed server
 * text between an https scheme and the /ews/exchange.asmx path, and the inherited label1 is
 * relabelled Email.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TorlaRix
{
    /// <summary>
    /// Sign-in to a live Exchange server: OfficeLogin's checks and sign-in, on the EWS address of the
    /// server that the user types.
    /// </summary>
    public class ExchangeLogin : OfficeLogin
    {
        private Label lblServer;
        private TextBox txtServer;

        public ExchangeLogin()
        {
            InitializeComponent();
        }

        protected override string EwsUrl
        {
            get { return "https://" + this.txtServer.Text.Trim() + "/ews/exchange.asmx"; }
        }

        private void InitializeComponent()
        {
            this.lblServer = new Label();
            this.txtServer = new TextBox();
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.BackColor = Color.White;
            this.lblServer.Font = new Font("Microsoft Sans Serif", 10F);
            this.lblServer.Location = new Point(422, 55);
            this.lblServer.Name = "lblServer";
            this.lblServer.Text = "Exchange Server";
            // 
            // txtServer
            // 
            this.txtServer.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtServer.Location = new Point(424, 77);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new Size(275, 24);
            this.txtServer.TabIndex = 41;
            // 
            // ExchangeLogin
            // 
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.txtServer);
            this.Controls["label1"].Text = "Email";
            this.Name = "ExchangeLogin";
            this.Text = "ExchangeLogin";
        }
    }
}
