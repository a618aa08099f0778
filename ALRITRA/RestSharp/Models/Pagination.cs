using Newtonsoft.Json;

namespace ALRITRA.RestSharp.Models
{
    // 一般分页的模型
    public class Pagination<T>
    {
        [JsonProperty("current_page")]
        /// <summary>
        /// 当前页
        /// </summary>
        public int CurrentPage { get; set; }

        /// <summary>
        /// From and To place this page's items within the full result set.
        /// </summary>
        [JsonProperty("from")]
        /// <summary>
        /// 起始位置
        /// </summary>
        public int From { get; set; }

        [JsonProperty("to")]
        /// <summary>
        /// 结束位置
        /// </summary>
        public int To { get; set; }

        /// <summary>
        /// LastPage is the page count, not a page item.
        /// </summary>
        [JsonProperty("last_page")]
        /// <summary>
        /// 总页面数
        /// </summary>
        public int LastPage { get; set; }

        [JsonProperty("per_page")]
        /// <summary>
        /// 每页大小
        /// </summary>
        public int PerPage { get; set; }

        [JsonProperty("total")]
        /// <summary>
        /// 总结果数量
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// Holds only the items of this page; Total counts results across all pages.
        /// </summary>
        [JsonProperty("data")]
        public T Data { get; set; }
    }
}
