using System;
using System.Diagnostics;
using System.Net;
using System.Net.Mail;
using System.Security;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;

namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Class for handling the sending of email messages based upon the SMTP configuration
    /// </summary>
    public sealed class EmailManager
    {
		/// <summary>
		/// The current email setup settings
		/// </summary>
        SMTPEmailConfiguration m_configuration;

		/// <summary>
		/// Gets or sets the username.
		/// </summary>
		/// <value>The username.</value>
		public string Username { get; set; }

		/// <summary>
		/// Gets or sets the clear text password.
		/// </summary>
		/// <value>The clear text password.</value>
		public SecureString ClearTextPassword { get; set; }

		/// <summary>
        /// Email message format
        /// </summary>
        public enum EmailFormat
        {
			/// <summary>
			/// The text format
			/// </summary>
            Text,

			/// <summary>
			/// The html format
			/// </summary>
            Html
        };

		/// <summary>
		/// Initializes a new instance of the <see cref="EmailManager"/> class.
		/// </summary>
		/// <param name="configuration">The configuration.</param>
        public EmailManager(SMTPEmailConfiguration configuration)
        {
            // Configuration is checked once here; later sends rely on it, and a null configuration
            // throws NullReferenceException here rather than ArgumentException.
            if (configuration.IsConfigured())
            {
                m_configuration = configuration;
            }
            else
            {
                throw new ArgumentException("Invalid SMTP configuration", "configuration");
            }
        }

        /// <summary>
        /// Sends an email message
        /// </summary>
        /// <param name="subject">The subject</param>
        /// <param name="body">The body</param>
        /// <param name="format">The message format</param>
        /// <param name="toSmtpAddress">To SMTP addresses</param>
		/// <param name="attachementFilePath">The attachement file path.</param>
		/// <param name="attachementFilename">The attachement filename.</param>
		/// <param name="linkedResourceFilePath">The linked resource file path.</param>
		/// <param name="linkedResourceId">The linked resource id.</param>
        public void Send(string subject, string body, EmailFormat format, string[] toSmtpAddress, string attachementFilePath, string attachementFilename, string linkedResourceFilePath, string linkedResourceId)
        {
            if (subject == null)
            {
                throw new ArgumentNullException("subject", "Cannot send mail as the parameter passed was null.  Please provide a valid non-null argument.");
            }

            if (body == null)
            {
                throw new ArgumentNullException("body", "Cannot send mail as the parameter passed was null.  Please provide a valid non-null argument.");
            }

            if (toSmtpAddress == null || toSmtpAddress.Length == 0)
            {
                throw new ArgumentNullException("toSmtpAddress", "Cannot send mail as the parameter passed was null or empty.  Please provide a valid non-null argument.");
            }

            // Definitions
            Attachment attachment = null;
            AlternateView av = null;
            // These are declared outside the using block so the finally block can dispose whatever
            // was created even if the send fails part way.
            LinkedResource lr = null;

            try
            {
				using (MailMessage message = new MailMessage())
				{
					MailAddress fromAddress = new MailAddress(m_configuration.OriginatorSmtpAddress, m_configuration.OriginatorName);
					message.From = fromAddress;

					foreach (string recipient in toSmtpAddress)
					{
						// Empty entries are skipped and badly formed addresses are only logged, so
						// a send can go out with fewer recipients than given, or throw from
						// SmtpClient if none survive.
						if (recipient.Length > 0)
						{
							try
							{
								// The address itself is used as the display name.
								MailAddress toAddress = new MailAddress(recipient, recipient);
								message.To.Add(toAddress);
							}
							catch (Exception exception)
							{
								LoggingManager.Instance.AddEntry(TraceEventType.Information, "Email recipient address was incorrected formatted", "Exception", exception.ToString());
							}
						}
					}

					message.Subject = subject;
					message.IsBodyHtml = (format == EmailFormat.Html); // Check the message type
					message.Body = body;

					SmtpClient client = new SmtpClient();
					client.Host = m_configuration.SmtpServerHostname;
					client.Port = m_configuration.SmtpServerPort;

					//  Check if credentials are required
					if (!String.IsNullOrEmpty(Username))
					{
						// The plain-text copy lives only long enough to build the credential, then
						// is passed to the clearing helper.
						string clearTextPassword = SecurityCommon.RecoverSecureString(ClearTextPassword);
						client.Credentials = new NetworkCredential(Username, clearTextPassword);
						SecurityCommon.SecureClearString(clearTextPassword);
					}

					// A regular attachment needs only a path; the friendly name is optional.
					if (String.IsNullOrEmpty(attachementFilePath) == false)
					{
						AddRegularAttachment(message, attachementFilePath, attachementFilename, out attachment);
					}

					// Check if there is an attachement to be embedded
					if (String.IsNullOrEmpty(linkedResourceFilePath) == false && String.IsNullOrEmpty(linkedResourceId) == false)
					{
						AddLinkedAttachment(message, linkedResourceFilePath, linkedResourceId, out av, out lr);
					}

					// The message is sent inside the using, before it and its attachments are
					// disposed.
					client.Send(message);
				}
            }
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				EventLogger.LogNonResource(EventLogger.EventLogSource.IpoMaintenanceApplication, EventLogEntryType.Warning, ex.ToString());
				// The failure is logged to the trace and the event log, then rethrown unchanged to
				// the caller.
				throw;
			}
            finally
            {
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
        /// Sends an email message
        /// </summary>
        /// <param name="subject">The subject</param>
        /// <param name="body">The body</param>
        /// <param name="format">The message format</param>
		/// <param name="toSmtpAddress">To SMTP addresses</param>
		public void Send(string subject, string body, EmailFormat format, string[] toSmtpAddress)
        {
			Send(subject, body, format, toSmtpAddress, null, null, null, null);
        }

        /// <summary>
        /// Adds the linked attachment to the message
        /// </summary>
        /// <param name="message">The email message</param>
        /// <param name="filePath">The path to the attachement file</param>
        /// <param name="contentId">The linked content id</param>
        /// <param name="av">The AlternativeView object returned from the Add method</param>
        /// <param name="lr">The LinkedResource object returned from the Add method</param>
        private static void AddLinkedAttachment(MailMessage message, string filePath, String contentId, out AlternateView av, out LinkedResource lr)
        {
            // The HTML view is built from the body already set, so Body must be assigned before
            // this call.
            av = AlternateView.CreateAlternateViewFromString(message.Body, null, "text/html");
            lr = new LinkedResource(filePath);
            lr.ContentId = contentId;
            // The content type name is set to the full file path given.
            lr.ContentType.Name = filePath;
            av.LinkedResources.Add(lr);
            message.AlternateViews.Add(av);
        }

        /// <summary>
        /// Adds a plain attachment to the message
        /// </summary>
        /// <param name="message">The email message</param>
        /// <param name="attachementFilePath">The path to the attachement file</param>
        /// <param name="attachementFilename">The overriden friendly filename for the attachement (optional)</param>
        /// <param name="attachment">The Attachment object returned from the Add method</param>
        private static void AddRegularAttachment(MailMessage message, string attachementFilePath, string attachementFilename, out Attachment attachment)
        {
            attachment = new Attachment(attachementFilePath);
            if (String.IsNullOrEmpty(attachementFilename) == false)
            {
                attachment.Name = attachementFilename;
            }

            message.Attachments.Add(attachment);
        }
    }
}
