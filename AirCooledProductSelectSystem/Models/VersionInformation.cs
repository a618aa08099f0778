namespace AirCooledProductSelectSystem.Models
{
    /// <summary>
    /// 版本信息
    /// </summary>
   public  class VersionInformation
    {
        /// <summary>
        /// 版本号
        /// </summary>
        public string VersionNum { get; set; }

        /// <summary>
        /// 发行时间
        /// </summary>
        public string DateIssue { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
