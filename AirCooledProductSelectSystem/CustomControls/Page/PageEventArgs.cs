/*
 * Carries the page size and the requested page number of a Paging request raised by
 * PageUserControl; the constructor sets both, and both stay writable.
 */
using System.Windows;

namespace AirCooledProductSelectSystem.CustomControls.Page
{
    public class PageEventArgs : RoutedEventArgs
    {
        public PageEventArgs(int size, int index)
        {
            this.PageSize = size;
            this.PageIndex = index;
        }

        /// <summary>
        /// 当前页的记录数
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageIndex { set; get; }
    }
}
