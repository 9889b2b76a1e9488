// Replacement for Aspose.Email's mbox reader (a paid package): hands on to MimeKit's mbox parser.
using System;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace Aspose.Email.Storage.Mbox
{
    public class MboxrdStorageReader : IDisposable
    {
        private readonly string path;
        private readonly FileStream stream;
        private readonly MimeParser parser;

        public MboxrdStorageReader(string path)
        {
            this.path = path;
            stream = File.OpenRead(path);
            parser = new MimeParser(stream, MimeFormat.Mbox);
        }

        /// <summary>The next message, or null at the end of the file.</summary>
        public MailMessage ReadNextMessage()
        {
            return parser.IsEndOfStream ? null : new MailMessage(parser.ParseMessage());
        }

        /// <summary>The number of messages: the lines that start with the mbox "From " separator.</summary>
        public int GetTotalItemsCount()
        {
            return File.ReadLines(path, Encoding.GetEncoding(28591)).Count(line => line.StartsWith("From "));
        }

        public void Dispose()
        {
            stream.Dispose();
        }
    }
}
