// Replacement for the members of Aspose.Email (a paid package) that the program calls: a mail
// message read from an mbox file, handed on to MimeKit for MIME, EML and MHTML and to MsgKit for MSG.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using MimeKit;

namespace Aspose.Email
{
    public class MailAddress
    {
        public MailAddress(string address, string displayName)
        {
            Address = address;
            DisplayName = displayName;
        }

        public string Address { get; private set; }
        public string DisplayName { get; private set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(DisplayName) ? Address : DisplayName + " <" + Address + ">";
        }
    }

    public class SaveOptions
    {
        public static readonly SaveOptions DefaultEml = new SaveOptions();
        public static readonly SaveOptions DefaultMsgUnicode = new SaveOptions();
        public static readonly SaveOptions DefaultHtml = new SaveOptions();
        public static readonly SaveOptions DefaultMhtml = new SaveOptions();
    }

    public class MailMessage
    {
        internal readonly MimeMessage Mime;

        internal MailMessage(MimeMessage mime)
        {
            Mime = mime;
        }

        public string Subject
        {
            get { return Mime.Subject ?? ""; }
        }

        public MailAddress From
        {
            get
            {
                MailboxAddress from = Mime.From.Mailboxes.FirstOrDefault();
                return from == null ? new MailAddress("", "") : new MailAddress(from.Address, from.Name);
            }
        }

        /// <summary>
        /// To gives the recipients as one string here, unlike Aspose.Email, where To is a
        /// collection of addresses.
        /// </summary>
        public string To
        {
            get { return Mime.To.ToString(); }
        }

        public string CC
        {
            get { return Mime.Cc.ToString(); }
        }

        /// <summary>The date as the message states it, in the sender's time zone.</summary>
        public DateTime Date
        {
            get { return Mime.Date.DateTime; }
        }

        /// <summary>The text body, or the HTML body stripped of its tags when there is no text one.</summary>
        public string Body
        {
            get { return Mime.TextBody ?? WebUtility.HtmlDecode(Regex.Replace(Mime.HtmlBody ?? "", "<[^>]*>", "")); }
        }

        public string HtmlBody
        {
            get { return Mime.HtmlBody; }
        }

        public void Save(string path, SaveOptions options)
        {
            // Save chooses the format only by which of the four preset instances it gets, and any
            // other SaveOptions object is written as EML, unlike Aspose.Email, whose save options
            // are typed classes that choose the format by their type.
            if (options == SaveOptions.DefaultMsgUnicode)
                SaveMsg(path);
            else if (options == SaveOptions.DefaultHtml)
                File.WriteAllText(path, Page());
            else if (options == SaveOptions.DefaultMhtml)
                Mhtml().WriteTo(path);
            else
                Mime.WriteTo(path);
        }

        // The headers and the HTML body, or the text body escaped.
        private string Page()
        {
            string headers = "";
            foreach (string[] header in new[] { new[] { "From", From.ToString() }, new[] { "To", To }, new[] { "Cc", CC }, new[] { "Date", Mime.Date.ToString("R") }, new[] { "Subject", Subject } })
                headers += "<b>" + header[0] + ":</b> " + WebUtility.HtmlEncode(header[1]) + "<br>\n";
            return "<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(Subject) + "</title></head><body>\n" + headers + "<hr>\n"
                + (HtmlBody ?? "<pre>" + WebUtility.HtmlEncode(Body) + "</pre>") + "\n</body></html>";
        }

        // One web page file: the page as its root part, followed by the inline parts it refers to.
        private MimeMessage Mhtml()
        {
            MultipartRelated related = new MultipartRelated();
            related.Root = new TextPart("html") { Text = Page() };
            foreach (MimePart part in Mime.BodyParts.OfType<MimePart>().Where(p => p.ContentId != null))
                related.Add(part);
            MimeMessage page = new MimeMessage(Mime.From, Mime.To, Subject, related);
            page.Cc.AddRange(Mime.Cc);
            page.Date = Mime.Date;
            return page;
        }

        private void SaveMsg(string path)
        {
            using (MsgKit.Email email = new MsgKit.Email(new MsgKit.Sender(From.Address, From.DisplayName), Subject))
            {
                foreach (MailboxAddress to in Mime.To.Mailboxes)
                    email.Recipients.AddTo(to.Address, to.Name);
                foreach (MailboxAddress cc in Mime.Cc.Mailboxes)
                    email.Recipients.AddCc(cc.Address, cc.Name);
                email.SentOn = Mime.Date.UtcDateTime;
                email.BodyText = Mime.TextBody;
                email.BodyHtml = HtmlBody;
                foreach (MimePart attachment in Mime.Attachments.OfType<MimePart>())
                {
                    MemoryStream content = new MemoryStream();
                    attachment.Content.DecodeTo(content);
                    content.Position = 0;
                    email.Attachments.Add(content, attachment.FileName ?? "attachment");
                }
                email.Save(path);
            }
        }
    }
}
