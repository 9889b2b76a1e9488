// Replacement for Aspose.Email's mbox reader (a paid package): hands on to MimeKit's mbox parser.
using System;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;
using MimeKit.IO;
using MimeKit.IO.Filters;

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

        /// <summary>The next message, or null at the end of the file, with its mboxrd From-quoting undone.</summary>
        public MailMessage ReadNextMessage()
        {
            if (parser.IsEndOfStream)
                return null;
            // The parser splits the messages at the "From " separators; the quoting comes off after that,
            // so that an unquoted body line can't be taken for a separator.
            MimeMessage quoted = parser.ParseMessage();
            MemoryStream unquoted = new MemoryStream();
            FilteredStream filtered = new FilteredStream(unquoted);
            filtered.Add(new UnquoteFromFilter());
            quoted.WriteTo(filtered);
            filtered.Flush();
            unquoted.Position = 0;
            return new MailMessage(MimeMessage.Load(unquoted));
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

        // Takes one ">" off each line that mboxrd stored as ">From ", ">>From " and so on.
        private class UnquoteFromFilter : MimeFilterBase
        {
            private static readonly byte[] From = Encoding.ASCII.GetBytes("From ");
            private bool lineStart = true;

            protected override byte[] Filter(byte[] input, int startIndex, int length, out int outputIndex, out int outputLength, bool flush)
            {
                EnsureOutputSize(length + 1, false);
                outputIndex = outputLength = 0;
                for (int i = startIndex, end = startIndex + length; i < end; )
                {
                    if (lineStart)
                    {
                        int quotes = i, matched = 0;
                        while (quotes < end && input[quotes] == '>')
                            quotes++;
                        while (matched < From.Length && quotes + matched < end && input[quotes + matched] == From[matched])
                            matched++;
                        // A line cut off by the end of this input waits for the rest.
                        if (quotes > i && quotes + matched == end && matched < From.Length && !flush)
                        {
                            SaveRemainingInput(input, i, end - i);
                            break;
                        }
                        if (quotes > i && matched == From.Length)
                            i++;
                    }
                    OutputBuffer[outputLength++] = input[i];
                    lineStart = input[i++] == '\n';
                }
                return OutputBuffer;
            }
        }
    }
}
