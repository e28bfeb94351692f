namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// The SMTP server and originator that EmailManager sends through; callers fill it from the SMTP
    /// system settings.
    /// </summary>
    public class SMTPEmailConfiguration
    {
        public const int DefaultSmtpServerPort = 25;

        /// <summary>
        /// With useDefaults the port starts at the standard SMTP port.
        /// </summary>
        public SMTPEmailConfiguration(bool useDefaults)
        {
            if (useDefaults)
            {
                SmtpServerPort = DefaultSmtpServerPort;
            }
        }

        public string SmtpServerHostname { get; set; }

        public int SmtpServerPort { get; set; }

        public string OriginatorName { get; set; }

        public string OriginatorSmtpAddress { get; set; }

        /// <summary>
        /// True when a server, a port and an originator address are set.
        /// </summary>
        public bool IsConfigured()
        {
            return !string.IsNullOrEmpty(SmtpServerHostname) && SmtpServerPort > 0 && !string.IsNullOrEmpty(OriginatorSmtpAddress);
        }
    }
}
