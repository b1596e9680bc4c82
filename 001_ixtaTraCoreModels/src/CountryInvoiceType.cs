/*
 * Describes one invoice type of a country: its prefix, native and international names, action,
 * optional delivery reason, and flags for inventory, turnover, numbering, due date, shipping and
 * print format.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ixtaTra.Core.Models
{
    public class CountryInvoiceType
    {
        /// <summary>
        /// Every setter is private, so code outside this class can read these values but cannot
        /// assign them.
        /// </summary>
        public string CountryCode { get; private set; }
        public virtual Country Country { get; private set; }
        public short TypeCode { get; private set; }
        public string Prefix { get; private set; }
        public string NativeName { get; private set; }
        public string InternationalName { get; private set; }
        public InvoiceAction Action { get; private set; }
        public InventoryMovementReason? DeliveryReason { get; private set; }
        public bool AffectsInventory { get; private set; }
        public bool AffectsTurnover { get; private set; }
        public bool AutoNumber { get; private set; }
        public bool IsInternal { get; private set; }
        public bool HasDueDate { get; private set; }
        public bool HasShipping { get; private set; }
        public bool IsInventoryTran { get; private set; }
        public bool IsTradeTran { get; private set; }
        public string PrintDataFormat { get; private set; }
    }
}
