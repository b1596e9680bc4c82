using System;

namespace ixtaTra.Core.Models
{
    [Flags]
    public enum SalesOrderStatus : int
    {
        Created = 0,                //The order is destined for the buyer's pending list.
        OnHold = 1,                 //On hold for any reason
        Unpaid = 2,                 //The order is destined for the buyer's pending list.
        Paid = 8,                   //The order is confirmed and payment has been made; that is, the buyer's funds have been succesfully transferred to provider.
        Processing = 16,            //The order is confirmed and payment has been received or is not required. Awaiting collection by driver, or preparing for in shop pick up.
        WaitingSupplier = 32,       //Waiting for a product that is not in stock to complete it.
        Dispatched = 64,            //The order has be en delivered to the delivery method(courier), or collected by the customer. There is a TransactionCode on the order along with the OrderId - TransactionCode is the tracking number from the courier. In this state awaiting completion by the customer.
        Delivered = 128,            //The order has be en confirmed that it has been delivered successfully by the courier or customer has signed for the package, or collected by the customer., 
        Returned = 256,             //The order is delivered failed for any reason, and the package is return back to the shop.
        Refunded = 512,             //Any order that has been returned and money charged from our paypal account.
        Cancelled = 1024,           //any outstanding order that has been cancelled by either the buyer or the animal care shop, so enabling the reserved quantity to become available again. Written off any outstanding payment.
    }
}
