/*
 * Declares sellers as contact entities with no members of their own.
 */
using ixtaTra.Core.Models;

namespace ixtaTra.Core.Models
{
    public class Seller : ContactEntity
    {


    }

}
