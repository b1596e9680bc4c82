/*
 * A site theme entity carrying only the inherited account fields.
 */
namespace ixtaTra.Core.Models
{
    public class SiteTheme : AccountEntity<long>
    {

    }
}
