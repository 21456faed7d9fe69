using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EasyEmailClassLibrary;
using Xunit;

namespace PhotoResizer.Tests
{
    /// <summary>
    /// In the ui collection, xUnit runs these tests one at a time rather than in parallel with the
    /// other ui tests. They share dialogs, stored user values and port 2526.
    /// </summary>
    [Collection("ui")]
    public class EmailTests
    {
        [Fact]
        public void AnEmailPanelSendsOneMessageFromTheSenderToBothRecipients()
        {
            string folder = Ui.TempFolder();
            // Python's smtpd DebuggingServer prints each received message to stdout, ending it
            // with an END MESSAGE line. -u turns off buffering so those lines reach the handler as
            // they are written.
            Process smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-u -m smtpd -n -c DebuggingServer 127.0.0.1:2526") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            StringBuilder received = new StringBuilder();
            smtp.OutputDataReceived += (s, e) => { lock (received) { received.AppendLine(e.Data); } };
            smtp.BeginOutputReadLine();
            // Gives the server time to bind port 2526 before the panel connects; sending earlier
            // would be refused.
            Thread.Sleep(1500);
            try
            {
                C_ResizePanel panel = Ui.NewPanel();
                panel.ProcessSettings.TargetSettings.TargetType = C_TargetSettings.TargetTypeEnum.Email;
                panel.ProcessSettings.TargetSettings.SmtpOptions.Port = 2526;
                panel.ProcessSettings.TargetSettings.EmailMessageTemplate = new C_EmailMessageTemplate("me@example.test", "a@example.test; b@example.test", "Photos", "Here", null, null);
                string[] photos = { ImageStepTests.Photo(Path.Combine(folder, "a.jpg"), 40, 30, ImageFormat.Jpeg), ImageStepTests.Photo(Path.Combine(folder, "b.jpg"), 40, 30, ImageFormat.Jpeg) };
                int attached = 0;
                List<string> shown = Ui.Answer(DialogResult.OK, () =>
                {
                    Ui.Drop(panel, photos);
                    // The DebuggingServer's footer line shows that a whole message has arrived
                    // before anything is checked.
                    Ui.Pump(() => received.ToString().Contains("END MESSAGE"));
                }, form =>
                {
                    FormMessage message = form as FormMessage;
                    if (message != null)
                    {
                        // The attachments are counted before send is clicked, so this is the
                        // number the dialog offered for the two dropped photos.
                        attached = message.Attachments.Count;
                        Ui.Click(message, "buttonSend_Click");
                    }
                    return DialogResult.OK;
                });
                Ui.Pump(() => shown.Any(s => s.Contains(Properties.Resources.EmailSent)));

                Assert.Equal(2, attached);
                Assert.Contains(shown, s => s.Contains(Properties.Resources.EmailSent));
                string mail = received.ToString();
                // Splitting on the footer gives one more piece than there are footers. Exactly one
                // footer means both photos went out in one message, not one message per photo.
                Assert.Equal(1, mail.Split(new[] { "END MESSAGE" }, StringSplitOptions.None).Length - 1);
                Assert.Contains("From: me@example.test", mail);
                // The template's "a; b" list must come out as two recipients joined with a comma
                // in the To header.
                Assert.Contains("To: a@example.test, b@example.test", mail);
                Assert.Contains("a.jpg", mail);
                Assert.Contains("b.jpg", mail);
            }
            finally
            {
                // Killed in finally so that a failed assertion does not leave the server holding
                // port 2526 for the next test.
                smtp.Kill();
            }
        }

        [Fact]
        public void SendLeavesOutUncheckedAttachmentsAndNamesABadAddress()
        {
            C_ProcessSettings settings = new C_ProcessSettings(null);
            FormMessage form = new FormMessage(FormMessage.MessageModeEnum.Send, settings);
            form.EmailMessageTemplate = new C_EmailMessageTemplate("me@example.test", "a@example.test", "s", "b", null, null);
            form.AddAttachment(new Attachment(new MemoryStream(new byte[] { 1 }), "kept.bin"));
            form.AddAttachment(new Attachment(new MemoryStream(new byte[] { 2 }), "left.bin"));
            ((C_Attachment)form.c_AttachmentPanelButtons.c_AttachmentsPanel.Controls[1]).checkBoxAttachment.Checked = false;
            Ui.Click(form, "buttonSend_Click");
            Assert.Equal("me@example.test", form.MailMessage.From.Address);
            Assert.Equal("kept.bin", form.MailMessage.Attachments.Single().Name);

            FormMessage bad = new FormMessage(FormMessage.MessageModeEnum.Send, settings);
            // "nobody" has no domain. The send must report it in quotes and build no MailMessage
            // at all, not even for the valid address.
            bad.EmailMessageTemplate = new C_EmailMessageTemplate("me@example.test", "a@example.test; nobody", "s", "b", null, null);
            List<string> shown = Ui.Answer(DialogResult.OK, () => Ui.Click(bad, "buttonSend_Click"));
            Assert.Contains(shown, s => s.Contains("\"nobody\""));
            Assert.Null(bad.MailMessage);
        }

        /// <summary>
        /// Semicolons and commas both separate addresses, except inside a quoted display name.
        /// Blank entries are dropped, so " ; ," gives an empty list.
        /// </summary>
        [Theory]
        [InlineData("a@example.test", new[] { "a@example.test" })]
        [InlineData("a@example.test;b@example.test,c@example.test", new[] { "a@example.test", "b@example.test", "c@example.test" })]
        [InlineData("\"Doe, John\" <j@example.test>; b@example.test", new[] { "\"Doe, John\" <j@example.test>", "b@example.test" })]
        [InlineData(" ; ,", new string[0])]
        public void TheAddressParserSplitsOutsideQuotes(string text, string[] expected)
        {
            Assert.Equal(expected, C_EmailAddressParser.Parse(text).ToArray());
        }

        [Fact]
        public void MimeParsesAQuotedPrintableBodyAndABase64Attachment()
        {
            // The body line ending in "=" is a quoted-printable soft break: "de=" and "=C5=88"
            // must join into one line for the asserted word to appear whole.
            string message = string.Join("\r\n", new[] {
                "From: a@example.test", "Subject: test", "MIME-Version: 1.0",
                "Content-Type: multipart/mixed; boundary=\"XX\"", "",
                "--XX", "Content-Type: text/plain; charset=utf-8", "Content-Transfer-Encoding: quoted-printable", "",
                "Dobr=C3=BD de=", "=C5=88", "",
                "--XX", "Content-Type: application/octet-stream; name=\"data.bin\"", "Content-Transfer-Encoding: base64", "Content-Disposition: attachment; filename=\"data.bin\"", "",
                Convert.ToBase64String(new byte[] { 1, 2, 3, 4 }), "",
                "--XX--", "" });
            C_Mime mime = new C_Mime(Encoding.UTF8.GetBytes(message), Encoding.UTF8);
            Assert.Contains("Dobrý deň", mime.BodyText);
            Attachment attachment = mime.Attachments.Single();
            Assert.Equal("data.bin", attachment.Name);
            MemoryStream content = new MemoryStream();
            attachment.ContentStream.CopyTo(content);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, content.ToArray());
        }

        [Fact]
        public void MimeReadsCharsetsTransferEncodingsAndDispositionsAsWritten()
        {
            // The body bytes are ISO-8859-1 while UTF-8 is passed as the default, so the part's
            // charset parameter has to win for "Grüße" to read back.
            string head = string.Join("\r\n", new[] {
                "Subject: a =?= b", "Content-Type: multipart/mixed; boundary=\"XX\"", "",
                "--XX", "Content-Type: text/plain; charset=iso-8859-1", "", "" });
            // qp.bin: =3D decodes to "=" and the trailing "=" joins "b" to "c", giving "a=bc" then
            // a real line break before "d". plain.bin has no transfer encoding and is taken as
            // written. upper.bin spells BASE64 in capitals and must keep its inline disposition.
            string tail = string.Join("\r\n", new[] { "", "",
                "--XX", "Content-Type: application/octet-stream; name=\"qp.bin\"", "Content-Transfer-Encoding: quoted-printable", "",
                "a=3Db=", "c", "d", "",
                "--XX", "Content-Type: application/octet-stream; name=\"plain.bin\"", "", "hello", "",
                "--XX", "Content-Type: application/octet-stream; name=\"upper.bin\"", "Content-Transfer-Encoding: BASE64", "Content-Disposition: inline; filename=\"upper.bin\"", "",
                Convert.ToBase64String(new byte[] { 1, 2, 3, 4 }), "",
                "--XX--", "" });
            byte[] message = Encoding.ASCII.GetBytes(head).Concat(Encoding.GetEncoding("iso-8859-1").GetBytes("Grüße")).Concat(Encoding.ASCII.GetBytes(tail)).ToArray();
            C_Mime mime = new C_Mime(message, Encoding.UTF8);
            Assert.Contains("Grüße", mime.BodyText);
            Assert.Equal(new[] { "qp.bin", "plain.bin", "upper.bin" }, mime.Attachments.Select(a => a.Name).ToArray());
            Func<Attachment, string> text = a => new StreamReader(a.ContentStream).ReadToEnd();
            Assert.StartsWith("a=bc\r\nd", text(mime.Attachments[0]));
            Assert.StartsWith("hello", text(mime.Attachments[1]));
            Assert.True(mime.Attachments[2].ContentDisposition.Inline);
            // "=?=" is not an encoded word, so the subject stays unchanged. An encoded word cut
            // off before its closing "?=" must still give a value rather than null.
            Assert.Equal("a =?= b", new C_MimeProperty("subject", "a =?= b").Value);
            Assert.NotNull(new C_MimeProperty("subject", "=?utf-8?Q?=41").Value);
        }
    }
}
