namespace TorlaRix
{
    /// <summary>
    /// The Office 365 export choices (primary mailbox or in-place archive, optionally inside a new
    /// folder), for an Exchange mailbox.
    /// </summary>
    public class ExchangeExportOptions : Office365ExportOptions
    {
        public ExchangeExportOptions()
        {
            Text = "Export to Exchange Server";
        }
    }
}
