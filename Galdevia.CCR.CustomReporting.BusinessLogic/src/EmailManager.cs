using System;
using System.Net;
using System.Net.Mail;
using System.Security;
using System.Net.Mime;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// Sends mail through one SMTP configuration checked once at construction. Credentials are used
    /// only when Username is non-empty.
    /// </summary>
    public sealed class EmailManager
    {
        /// <summary>
        /// The m_configuration
        /// </summary>
        private SMTPEmailConfiguration m_configuration;

        /// <summary>
        /// The m_username
        /// </summary>
        private string m_username;

        /// <summary>
        /// The m_clear text password
        /// </summary>
        private SecureString m_clearTextPassword;

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailManager" /> class.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <exception cref="System.ArgumentException"></exception>
        public EmailManager(SMTPEmailConfiguration configuration)
        {
            // Throws NullReferenceException rather than ArgumentException when configuration is
            // null.
            if (!configuration.IsConfigured())
            {
                throw new ArgumentException("Invalid SMTP configuration", "configuration");
            }
            else
            {
                m_configuration = configuration;
            }
        }

        /// <summary>
        /// Gets or sets the username.
        /// </summary>
        /// <value>
        /// The username.
        /// </value>
        public string Username
        {
            get { return m_username; }
            set { m_username = value; }
        }

        /// <summary>
        /// Gets or sets the clear text password.
        /// </summary>
        /// <value>
        /// The clear text password.
        /// </value>
        public SecureString ClearTextPassword
        {
            get { return m_clearTextPassword; }
            set { m_clearTextPassword = value; }
        }

        /// <summary>
        /// Sends the specified subject.
        /// </summary>
        /// <param name="subject">The subject.</param>
        /// <param name="body">The body.  HTML tags may be embedded and will be interpreted by the e-mail client.</param>
        /// <param name="format">The format.</param>
        /// <param name="toSmtpAddress">To SMTP address.</param>
        /// <param name="attachementFilePath">The attachement file path.</param>
        /// <param name="attachementFilename">The attachement filename.</param>
        /// <param name="linkedResourceFilePath">The linked resource file path.</param>
        /// <param name="linkedResourceId">The linked resource id.</param>
        public void Send(
            string subject, 
            string body, 
            EmailFormat format, 
            String[] toSmtpAddress, 
            string attachementFilePath, 
            string attachementFilename, 
            string linkedResourceFilePath, 
            string linkedResourceId)
        {
            if (subject == null)
            {
                throw new ArgumentNullException("subject", "Cannot send mail as the parameter passed was null.  Please provide a valid non-null argument.");
            }

            if (body == null)
            {
                throw new ArgumentNullException("body", "Cannot send mail as the parameter passed was null.  Please provide a valid non-null argument.");
            }

            // Throws ArgumentNullException for an empty array as well, so callers get one
            // exception type for both cases.
            if (toSmtpAddress == null || toSmtpAddress.Length == 0)
            {
                throw new ArgumentNullException("toSmtpAddress", "Cannot send mail as the parameter passed was null or empty.  Please provide a valid non-null argument.");
            }

            Attachment attachment = null; 
            AlternateView av = null; 
            LinkedResource lr = null;

            try
            {
                using (MailMessage mailMessage = new MailMessage())
                {
                    MailAddress fromAddress = new MailAddress(m_configuration.OriginatorSmtpAddress, m_configuration.OriginatorName);
                    mailMessage.From = fromAddress;

                    foreach (String smtpAddress in toSmtpAddress)
                    {
                        // Throws NullReferenceException on a null entry. Empty entries are
                        // skipped.
                        if (smtpAddress.Length > 0)
                        {
                            try
                            {
                                // The address doubles as its display name.
                                MailAddress toAddress = new MailAddress(smtpAddress, smtpAddress);
                                mailMessage.To.Add(toAddress);
                            }
                            catch (Exception)
                            {
                                // Swallow it; a deleted domain will cause an exception to be thrown here but should not stop the
                                // collection process.
                            }
                        }
                    }

                    mailMessage.Subject = subject;
                    mailMessage.IsBodyHtml = format == EmailFormat.Html;
                    mailMessage.Body = body;

                    // The SmtpClient is not disposed here.
                    SmtpClient client = new SmtpClient();
                    client.Host = m_configuration.SmtpServerHostname;
                    client.Port = m_configuration.SmtpServerPort;

                    if (!String.IsNullOrEmpty(this.m_username))
                    {
                        // The plain password lives in a managed string only long enough to build
                        // the credential.
                        string l_cleanTextPassword = SecurityCommon.RecoverSecureString(m_clearTextPassword);

                        client.Credentials = new NetworkCredential(m_username, l_cleanTextPassword);

                        // Clear client in memory password
                        SecurityCommon.SecureClearString(l_cleanTextPassword);                      
                    }

                    // The attachment opens the file now, so a missing path throws before sending
                    // and before any recipient check.
                    if (!string.IsNullOrEmpty(attachementFilePath))
                    {
                        AddRegularAttachment(mailMessage, attachementFilePath, attachementFilename, out attachment);
                    }

                    // The linked resource is added only when both path and content id are given;
                    // the body must refer to the id as "cid:" for the image to show inline.
                    if (!string.IsNullOrEmpty(linkedResourceFilePath) && !string.IsNullOrEmpty(linkedResourceId))
                    {
                        AddLinkedAttachment(mailMessage, linkedResourceFilePath, linkedResourceId, out av, out lr);
                    }

                    // Recipients that failed to parse were dropped. If none remained, Send throws
                    // InvalidOperationException.
                    client.Send(mailMessage);
                }
            }
            finally
            {
                // Attachments and views are disposed separately because they hold open file
                // streams; this runs even when sending fails.
                if (attachment != null)
                {
                    attachment.Dispose();
                }

                if (lr != null)
                {
                    lr.Dispose();
                }

                if (av != null)
                {
                    av.Dispose();
                }
            }
        }

        /// <summary>
        /// Sends the specified subject.
        /// </summary>
        /// <param name="subject">The subject.</param>
        /// <param name="body">The body.  HTML tags may be embedded and will be interpreted by the e-mail client.</param>
        /// <param name="format">The format.</param>
        /// <param name="toSmtpAddress">To SMTP address.</param>
        public void Send(
            string subject,
            string body,
            EmailFormat format,
            String[] toSmtpAddress)
        {
            Send(subject, body, format, toSmtpAddress, null, null, null, null);
        }

        /// <summary>
        /// Adds the linked attachment.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="filePath">The file path.</param>
        /// <param name="contentId">The content id.</param>
        /// <param name="av">The av.</param>
        /// <param name="lr">The lr.</param>
        private static void AddLinkedAttachment(MailMessage message, string filePath, string contentId, out AlternateView av, out LinkedResource lr)
        {
            // The HTML view copies the body as it is at this point, so Body must be set before
            // this call. The view is always HTML whatever the chosen format.
            av = AlternateView.CreateAlternateViewFromString(
                message.Body,
                null,
                MediaTypeNames.Text.Html);
            lr = new LinkedResource(filePath);
            lr.ContentId = contentId;
            // The content-type name is the full path, so the receiving client may show that path
            // as the part's name.
            lr.ContentType.Name = filePath;
            av.LinkedResources.Add(lr);
            message.AlternateViews.Add(av);
        }

        /// <summary>
        /// Adds the regular attachment.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="attachementFilePath">The attachement file path.</param>
        /// <param name="attachementFilename">The attachement filename.</param>
        /// <param name="attachment">The attachment.</param>
        private static void AddRegularAttachment(MailMessage message, string attachementFilePath, string attachementFilename, out Attachment attachment)
        {
            // Without a filename override, the attachment name is taken from the file path.
            attachment = new Attachment(attachementFilePath);

            if (!String.IsNullOrEmpty(attachementFilename))
            {
                attachment.Name = attachementFilename;
            }

            message.Attachments.Add(attachment);
        }

        public enum EmailFormat
        {
            Text = 0,

            Html = 1,

            Plain = Text
        }
    }
}
