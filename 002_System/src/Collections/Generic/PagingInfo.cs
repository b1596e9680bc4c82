namespace System.Collections.Generic
{
    /// <summary>
    /// Interface to support view model paging
    /// </summary>
    public interface IPagingInfo
    {
        /// <summary>
        /// 1-based ID of the current page. (aka for pages 1, 2, and 3, their PageId values are 1, 2, and 3 respectively)
        /// </summary>
        int PageId { get; }
        /// <summary>
        /// Maximum number of items to return per page. (aka for 105 total items with a PageSize of 10, you would have 11 pages with the 11th page containing 5 items)
        /// </summary>
        int PageSize { get; }
        /// <summary>
        /// Total items returned by a paginate-able method.
        /// </summary>
        int TotalItems { get; }
        /// <summary>
        /// Total number of pages that can be displayed. (aka for 103 total items with a PageSize of 10, you would have 11 pages)
        /// </summary>
        int TotalPages { get { if (TotalItems == 0) { return 0; } else if (PageSize == 0) { return 1; } else { return Convert.ToInt32(Math.Ceiling(Convert.ToDouble(TotalItems) / Convert.ToDouble(PageSize))); } } }
    }
    /// <summary>
    /// For keeping track of paging information.
    /// </summary>
    public class PagingInfo : IPagingInfo
    {
        /// <summary>
        /// Creates a new instace of the class
        /// </summary>
        /// <param name="pageId"></param>
        /// <param name="pageSize"></param>
        public PagingInfo(int pageId, int pageSize, int totalItems)
        {
            PageId = pageId;
            PageSize = pageSize;
            TotalItems = totalItems;
        }
        /// <summary>
        /// 1-based ID of the current page. (aka for pages 1, 2, and 3, their PageId values are 1, 2, and 3 respectively)
        /// </summary>
        public int PageId { get; set; }
        /// <summary>
        /// Maximum number of items to return per page. (aka for 105 total items with a PageSize of 10, you would have 11 pages with the 11th page containing 5 items)
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// Total items returned by a paginate-able method.
        /// </summary>
        public int TotalItems { get; set; }
    }
}
