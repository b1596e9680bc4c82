/*
 * Stores one named property value of an integration for an account, as a string.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class IntegrationSetting : IAccountEntity
    {
        public int AccountId { get; set; }
        public Guid IntegrationId { get; set; }
        public string PropertyName { get; set; }
        public string PropertyValue { get; set; }
    }
}
