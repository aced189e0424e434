using System;
using System.IO;
using System.Net.Mail;
using System.Net.NetworkInformation;
using ElveVoLib;

namespace CodeTecLib
{
    /// <summary>Mails the error log (see ElveVoMessage.ShowErrorMessageWithLog) to the maker.</summary>
    public class CodeTecMail
    {
        public enum Response
        {
            Success,
            InternetError,
            EmailError,
            NoErrorLog
        }

        private readonly int _timeout;

        /// <summary>The SMTP server the log goes through.</summary>
        public string EmailHost { get; set; }

        /// <param name="timeout">SMTP timeout in milliseconds.</param>
        public CodeTecMail(int timeout)
        {
            _timeout = timeout;
        }

        /// <summary>
        /// Sends the error log as an attachment to "to", through EmailHost. The answer says what
        /// went wrong: no log yet, no network / server not reached, or the server refused it.
        /// </summary>
        public Response SendErrorLogsByEmail(string to, string productName, string companyName)
        {
            var log = ElveVoMessage.ErrorLogPath;
            if (!File.Exists(log)) return Response.NoErrorLog;
            return SendEmail(to, to, $"{productName} error log - {companyName}",
                $"Product: {productName}{Environment.NewLine}Company: {companyName}{Environment.NewLine}" +
                $"Machine: {Environment.MachineName}{Environment.NewLine}Date: {DateTime.Now:yyyy-MM-dd HH:mm:ss}", log);
        }

        /// <summary>
        /// Sends one message, with the file at attachmentPath attached when it is given, through
        /// EmailHost on port 587 with SSL; or, when the environment variable CODETEC_SMTP names a
        /// server as "host:port", through that one without SSL (a local server).
        /// </summary>
        public Response SendEmail(string from, string to, string subject, string body, string attachmentPath = null)
        {
            var server = (Environment.GetEnvironmentVariable("CODETEC_SMTP") ?? "").Split(':');
            var local = server.Length == 2;
            if (!local && !NetworkInterface.GetIsNetworkAvailable()) return Response.InternetError;

            try
            {
                using (var message = new MailMessage(from, to) { Subject = subject, Body = body })
                using (var client = local ? new SmtpClient(server[0], int.Parse(server[1])) : new SmtpClient(EmailHost, 587) { EnableSsl = true })
                {
                    client.Timeout = _timeout;
                    if (!string.IsNullOrEmpty(attachmentPath))
                        message.Attachments.Add(new Attachment(new MemoryStream(File.ReadAllBytes(attachmentPath)), Path.GetFileName(attachmentPath)));
                    client.Send(message);
                }
                return Response.Success;
            }
            catch (SmtpException ex) when (ex.InnerException is System.Net.WebException || ex.InnerException is System.Net.Sockets.SocketException)
            {
                return Response.InternetError;
            }
            catch (SmtpException)
            {
                return Response.EmailError;
            }
        }
    }
}
