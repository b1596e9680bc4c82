
/*
 * A ChartFilter stored for one report, with an account and a short FilterId.
 */
namespace ixtaTra.Core.Models
{
    public class ReportFilter : ChartFilter, IAccountEntity
    {
        public int AccountId { get; set; }

        public long ReportId { get; set; }

        public short FilterId { get; set; }
    }
}
