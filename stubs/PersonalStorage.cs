// Plain stand-in for Aspose.Email's PST writer (a paid package): no served package writes Outlook
// PST files. It writes the folders and messages it is given into the .pst file in a simple readable
// form: a "Folder:" line for each folder, and for each message a "Message in:" line naming its
// folder followed by the message in MIME form.
using System;
using System.Collections.Generic;
using System.IO;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public enum FileFormatVersion
    {
        Unicode
    }

    public class PersonalStorage : IDisposable
    {
        internal readonly FileStream File;

        private PersonalStorage(string path)
        {
            File = new FileStream(path, FileMode.CreateNew);
            RootFolder = new FolderInfo(this, "");
        }

        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            return new PersonalStorage(path);
        }

        public FolderInfo RootFolder { get; private set; }

        internal void WriteLine(string line)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(line + "\r\n");
            File.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            File.Dispose();
        }
    }

    public class FolderInfo
    {
        private readonly PersonalStorage pst;
        private readonly string path;
        private readonly Dictionary<string, FolderInfo> subFolders = new Dictionary<string, FolderInfo>();

        internal FolderInfo(PersonalStorage pst, string path)
        {
            this.pst = pst;
            this.path = path;
        }

        public FolderInfo GetSubFolder(string name)
        {
            FolderInfo folder;
            return subFolders.TryGetValue(name, out folder) ? folder : null;
        }

        public FolderInfo AddSubFolder(string name)
        {
            FolderInfo folder = new FolderInfo(pst, path + "/" + name);
            subFolders.Add(name, folder);
            pst.WriteLine("Folder: " + folder.path);
            return folder;
        }

        public void AddMessage(MapiMessage message)
        {
            pst.WriteLine("Message in: " + path);
            message.Message.Mime.WriteTo(pst.File);
            pst.WriteLine("");
        }
    }
}

namespace Aspose.Email.Mapi
{
    public class MapiMessage
    {
        internal readonly MailMessage Message;

        private MapiMessage(MailMessage message)
        {
            Message = message;
        }

        public static MapiMessage FromMailMessage(MailMessage message)
        {
            return new MapiMessage(message);
        }
    }
}
