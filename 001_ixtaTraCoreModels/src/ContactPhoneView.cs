/*
 * A phone number without keys, plus a check that treats it as a fax only when Type is
 * PhoneType.Fax. A null Type is not a fax.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Authentication;

namespace ixtaTra.Core.Models
{
    public class ContactPhoneView : IPhoneNumber
	{
		public PhoneType? Type { get; set; }
		public string Number { get; set; }
		public string Description { get; set; }
	}

	public static class PhoneNumberExtensions
	{
		public static bool IsFax(this IPhoneNumber phone) => phone.Type == PhoneType.Fax;
	}
}
