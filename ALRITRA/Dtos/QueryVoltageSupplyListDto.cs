using ALRITRA.Enums;
using System;


namespace ALRITRA.Dtos
{
    /// <summary>
    /// 查询供电电压列表类型实体
    /// </summary>
   public class QueryVoltageSupplyListDto
    {
        /// <summary>
        /// 供电类型参数 
        /// </summary>
        public Frequency Type { get; set; }
        /// <summary>
        /// 供电频率参数
        /// </summary>
        public int Frequency { get; set; }
    }
}
