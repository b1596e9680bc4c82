/*
 * SMTP host, port, credentials, SSL flag and sender identity for outgoing mail, with the port
 * defaulting to 25.
 */
using System.ComponentModel.DataAnnotations;
using System.Security.Authentication;

namespace ixtaTra.Core.Models
{
    public class MailingSettings
	{
		public string SmtpHost { get; set; }
		public int SmtpPort { get; set; } = 25;
		public string SmtpUserName { get; set; }
		public string SmtpPassword { get; set; }
		public bool SmtpEnableSSL { get; set; }
		public string MailSenderName { get; set; }
		public string MailSenderAddress { get; set; }
	}
}
