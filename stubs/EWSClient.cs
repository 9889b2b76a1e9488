// Plain stand-in for Aspose.Email's EWS client (a paid package) and the Office 365 or Exchange
// server behind it, which can't be reached here. It makes no network call: each signed-in mailbox
// is kept as a folder tree of .eml files, Primary and Archive, in a folder named after the email
// under the folder that TORLARIX_MAILBOX_DIR names (by default TorlaRixMailbox in the temporary
// folder). Sign-in takes any email and password.
using System;
using System.IO;
using System.Net;
using Aspose.Email.Clients.Exchange;

namespace Aspose.Email.Clients.Exchange
{
    public class ExchangeMailboxInfo
    {
        public string RootUri { get; set; }
        public string ArchiveRootUri { get; set; }
    }

    public class ExchangeFolderInfo
    {
        public string Uri { get; set; }
    }
}

namespace Aspose.Email.Clients.Exchange.WebService
{
    public interface IEWSClient
    {
        int Timeout { get; set; }
        ExchangeMailboxInfo MailboxInfo { get; }
        bool FolderExists(string parentFolderUri, string folderName, out ExchangeFolderInfo folderInfo);
        ExchangeFolderInfo CreateFolder(string parentFolderUri, string folderName);
        string AppendMessage(string folderUri, MailMessage message);
    }

    public static class EWSClient
    {
        public static IEWSClient GetEWSClient(string mailboxUri, NetworkCredential credentials)
        {
            string root = Environment.GetEnvironmentVariable("TORLARIX_MAILBOX_DIR");
            string mailbox = Path.Combine(string.IsNullOrEmpty(root) ? Path.Combine(Path.GetTempPath(), "TorlaRixMailbox") : root, credentials.UserName);
            return new LocalMailbox(new ExchangeMailboxInfo
            {
                RootUri = Directory.CreateDirectory(Path.Combine(mailbox, "Primary")).FullName,
                ArchiveRootUri = Directory.CreateDirectory(Path.Combine(mailbox, "Archive")).FullName
            });
        }

        private class LocalMailbox : IEWSClient
        {
            public LocalMailbox(ExchangeMailboxInfo info)
            {
                MailboxInfo = info;
            }

            public int Timeout { get; set; }
            public ExchangeMailboxInfo MailboxInfo { get; private set; }

            public bool FolderExists(string parentFolderUri, string folderName, out ExchangeFolderInfo folderInfo)
            {
                string path = Path.Combine(parentFolderUri, folderName);
                folderInfo = Directory.Exists(path) ? new ExchangeFolderInfo { Uri = path } : null;
                return folderInfo != null;
            }

            public ExchangeFolderInfo CreateFolder(string parentFolderUri, string folderName)
            {
                return new ExchangeFolderInfo { Uri = Directory.CreateDirectory(Path.Combine(parentFolderUri, folderName)).FullName };
            }

            public string AppendMessage(string folderUri, MailMessage message)
            {
                string path = Path.Combine(folderUri, Guid.NewGuid().ToString("N") + ".eml");
                message.Mime.WriteTo(path);
                return path;
            }
        }
    }
}
