/*
 * A contact's phone number, identified by PhoneId, with an optional Type and a description.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Authentication;

namespace ixtaTra.Core.Models
{
    public class ContactPhone : IPhoneNumber, IAccountEntity
	{
		public int AccountId { get; set; }
		public long ContactId { get; set; }
		public short PhoneId { get; set; }
		public PhoneType? Type { get; set; }
		public string Number { get; set; }
		public string Description { get; set; }
	}
}
