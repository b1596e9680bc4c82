/*
 * Activation, session and reset-password timeouts defaulting to 30, 1440 and 30, plus a fresh
 * password policy.
 */
using System.ComponentModel.DataAnnotations;
using System.Security.Authentication;

namespace ixtaTra.Core.Models
{
    public class SecuritySettings
	{
		public bool SendActivationEmail { get; set; } = true;
		public int ActivationKeyTimeout { get; set; } = 30;
		public int SessionTimeout { get; set; } = 1440;
		public int ResetPasswordKeyTimeout { get; set; } = 30;
		public virtual PasswordPolicy PasswordPolicy { get; set; } = new PasswordPolicy();
	}
}
