/*
 * Sends one report mail with the SMTP settings given. SendReport builds a fresh message and client
 * for each call and disposes both. It turns on SSL and credentials only as the settings ask, and
 * sends synchronously. Any failure is caught and traced, so the caller never sees an exception;
 * only a test mail shows its outcome in a message box.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using Pelranix.Diagnostics;

namespace Pelranix.Applications.Tobit2Exchange
{
    /// <summary>
    /// The e-mail report settings: when to send and through which SMTP server.
    /// </summary>
    public class EMailReportSettings
    {
        /// <summary>
        /// SendReport does not read these three flags; the caller decides whether a report is sent.
        /// </summary>
        public bool EMailIfCanceled { get; set; }
        public bool EMailIfFailed { get; set; }
        public bool EMailIfFinished { get; set; }
        public bool UseSsl { get; set; }
        public bool AuthenticationRequired { get; set; }
        public string Sender { get; set; }
        public string Receiver { get; set; }
        public string SmtpServer { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Defaults to 25, the plain SMTP port, unless the settings set another.
        /// </summary>
        public int Port { get; set; } = 25;
    }

    /// <summary>
    /// Sends a report mail over SMTP. A test mail shows its result; otherwise failures are traced.
    /// </summary>
    public static class EMailReport
    {
        public static void SendReport(string subject, string body, EMailReportSettings settings, bool isTestMail)
        {
            try
            {
                using (MailMessage message = new MailMessage(settings.Sender, settings.Receiver, subject, body))
                using (SmtpClient client = new SmtpClient(settings.SmtpServer, settings.Port))
                {
                    client.EnableSsl = settings.UseSsl;
                    // Without this flag no credentials are set and the mail is sent without
                    // logging in.
                    if (settings.AuthenticationRequired)
                    {
                        client.Credentials = new NetworkCredential(settings.Username, settings.Password);
                    }
                    client.Send(message);
                }
                // Reached only after Send returned and both the message and the client were
                // disposed.
                TraceX.WriteLine(Level.Info, "EMailReport", "Mail sent", subject);
                if (isTestMail)
                {
                    MessageBox.Show("Die Testmail wurde erfolgreich versendet.", "T2EX E-Mail-Bericht", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                TraceX.WriteLine(Level.Error, "EMailReport", "Mail could not be sent", subject, ex);
                if (isTestMail)
                {
                    Components.Tools.ErrorMessageBox.Show("T2EX E-Mail-Bericht", "Die Testmail konnte nicht versendet werden.", ex);
                }
            }
        }
    }
}
