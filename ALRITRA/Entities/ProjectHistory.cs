using System;

namespace ALRITRA.Entities
{
    /// <summary>
    /// One entry in the recently opened list that GetOpenHistories returns.
    /// </summary>
    public class ProjectHistory
    {
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 项目名
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 打开时间
        /// </summary>
        public DateTime OpenTime { get; set; }
    }
}
