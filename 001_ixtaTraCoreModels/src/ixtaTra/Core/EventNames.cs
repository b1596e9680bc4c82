/*
 * Event name constants: created and updated pairs for customers, sales and products, plus invoice
 * issuing; each string equals its constant's name.
 */
namespace ixtaTra.Core
{
    public static class EventNames
    {
        public const string CustomerCreated = "CustomerCreated";
        public const string CustomerUpdated = "CustomerUpdated";

        public const string SaleCreated = "SaleCreated";
        public const string SaleUpdated = "SaleUpdated";

        public const string ProductCreated = "ProductCreated";
        public const string ProductUpdated = "ProductUpdated";

        public const string SalesInvoiceIssued = "SalesInvoiceIssued";
    }
}
