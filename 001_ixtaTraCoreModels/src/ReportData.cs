/*
 * Turns report data items into chart series: items are grouped by their Group text, each group
 * becomes an array of values indexed by consecutive date keys, and a label array is built from the
 * time grouping. ReportDataItem supplies the items and converts its typed Group to a string.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixtaTra.Core.Models
{
    public class ReportData
    {
        /// <summary>
        /// Keys are group names, and a null Group is stored under the empty string; each array has
        /// one slot per date key from the overall minimum to the maximum.
        /// </summary>
        public Dictionary<string, decimal[]> Groups { get; } = new Dictionary<string, decimal[]>();

        public ReportData(IEnumerable<IReportDataItem> data, TimeGroup? timeGroup)
        {

            // Groups are taken in descending order of their largest value; data is enumerated
            // several times, so it must be repeatable.
            var orderedData = data.GroupBy(x => x.Group ?? string.Empty)
                .OrderByDescending(g => g.Max(x => x.Value))
                .ToDictionary(g => g.Key, g => g.ToArray());

            List<string> labels = new List<string>();
            Dictionary<int, int> dateIndexes = new Dictionary<int, int>();

            if (data.Any())
            {
                var min = data.Min(x => x.DateKey);
                var max = data.Max(x => x.DateKey);
                int i = 0;
                // Every key between min and max gets an index, so gaps stay zero: keys 5 and 8
                // give four slots, with the middle two left at zero.
                for (int dateKey = min; dateKey <= max; dateKey++)
                {
                    dateIndexes.Add(dateKey, i++);
                }

                foreach (var group in orderedData)
                {
                    var values = new decimal[dateIndexes.Count];
                    foreach (var item in group.Value)
                    {
                        // If two items share a group and a date key, the later one overwrites the
                        // earlier.
                        values[dateIndexes[item.DateKey]] = item.Value;
                    }

                    Groups.Add(group.Key, values);
                }

                if (timeGroup != null)
                {
                    switch (timeGroup)
                    {
                        case TimeGroup.Month:
                            for (int dateKey = min; dateKey <= max; dateKey++)
                            {
                                // Month keys decode as year*12+month: 24279 gives 2023, month 3.
                                labels.Add(new System.DateTime(((dateKey - 1) / 12), ((dateKey - 1) % 12) + 1, 1).ToString("MMM yyyy"));
                            }
                            break;
                        case TimeGroup.Quarter:
                            for (int dateKey = min; dateKey <= max; dateKey++)
                            {
                                // Quarter keys decode as year*4+quarter: 8093 gives 2023-Q1.
                                labels.Add($"{(dateKey - 1) / 4}-Q{((dateKey - 1) % 4) + 1}");
                            }
                            break;
                        case TimeGroup.Day:
                            for (int dateKey = min; dateKey <= max; dateKey++)
                            {
                                // Day keys count days after 1 January 1900, so key 0 is that date.
                                labels.Add(new System.DateTime(1900, 1, 1).AddDays(dateKey).ToShortDateString());
                            }
                            break;
                        case TimeGroup.Week:
                            for (int dateKey = min; dateKey <= max; dateKey++)
                            {
                                // Week key k starts k*7 days after 1 January 1900, and its label
                                // spans that day to six days later.
                                var start = new System.DateTime(1900, 1, 1).AddDays(dateKey * 7);
                                labels.Add(start.ToShortDateString() + " - " + start.AddDays(6).ToShortDateString());
                            }
                            break;
                        case TimeGroup.Year:
                            for (int dateKey = min; dateKey <= max; dateKey++)
                            {
                                labels.Add(dateKey.ToString());
                            }
                            break;
                        // Without a time grouping, or with an unlisted one, only a single empty
                        // label is produced, even when there are several date keys.
                        default:
                            labels.Add("");
                            break;
                    }
                }
                else
                {
                    labels.Add("");
                }
            }

            Labels = labels.ToArray();
        }

        public string[] Labels { get; }
    }

    public class GroupDatePair<T>
    {
        public T Group { get; set; }

        public int DateKey { get; set; }
    }

    public class ReportDataItem<T> : GroupDatePair<T>, IReportDataItem
    {
        public decimal Value { get; set; }

        string IReportDataItem.Group 
        { 
            get 
            {
                return Group?.ToString();
            } 
        }
    }
}
