/*
 * Customer lifecycle stages from Lead, 0, to InactiveCustomer, 3.
 */
namespace ixtaTra.Core.Models
{
    public enum CustomerStage : byte
    {
        Lead = 0,
        Prospect = 1,
        ActiveCustomer = 2,
        InactiveCustomer = 3,
    }
}
