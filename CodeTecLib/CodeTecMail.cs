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
            if (!NetworkInterface.GetIsNetworkAvailable()) return Response.InternetError;

            try
            {
                using (var message = new MailMessage(to, to))
                using (var attachment = new Attachment(new MemoryStream(File.ReadAllBytes(log)), Path.GetFileName(log)))
                using (var client = new SmtpClient(EmailHost, 587) { EnableSsl = true, Timeout = _timeout })
                {
                    message.Subject = $"{productName} error log - {companyName}";
                    message.Body = $"Product: {productName}{Environment.NewLine}Company: {companyName}{Environment.NewLine}" +
                                   $"Machine: {Environment.MachineName}{Environment.NewLine}Date: {DateTime.Now:yyyy-MM-dd HH:mm:ss}";
                    message.Attachments.Add(attachment);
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
