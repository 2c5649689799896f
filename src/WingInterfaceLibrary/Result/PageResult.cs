namespace WingInterfaceLibrary.Result
{
    /// <summary>
    /// One page of a paged query.
    /// </summary>
    public class PageResult<T>
    {
        /// <summary>
        /// Page number, counting from 1
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// Page size
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// Number of all matches, not only this page's
        /// </summary>
        public int TotalCount { get; set; }

        /// <summary>
        /// This page's items
        /// </summary>
        public List<T> PageData { get; set; } = new List<T>();
    }
}
