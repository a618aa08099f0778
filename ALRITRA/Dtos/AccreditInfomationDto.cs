namespace ALRITRA.Dtos
{
    using ALRITRA.Entities.MainEntities;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 授权信息Dto
    /// </summary>
    public class AccreditInfomationDto 
    {
        /// <summary>
        /// 权限
        /// </summary>
        public IDictionary<string, string> Permission { get; set; }

        /// <summary>
        /// 地区
        /// </summary>
        public int[] Area { get; set; }

        /// <summary>
        /// 品牌车系
        /// </summary>
        public BrandSeries[] Brand { get; set; }

        /// <summary>
        /// 授权开始时间
        /// </summary>
        public DateTime? AuthStartTime { get; set; }

        /// <summary>
        /// 超过此日期授权失效
        /// </summary>
        public DateTime? ExpiresOn { get; set; }

        /// <summary>
        /// 授权密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 机器GUID
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// 车型是否全部授权
        /// </summary>
        public int IsAllSeries { get; set; }

        /// <summary>
        /// 是否已授权
        /// </summary>
        public int IsAuth { get; set; }
    }
}
