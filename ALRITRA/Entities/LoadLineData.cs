using ALRITRA.Enums;
using ALRITRA.ValueObjects;
using System.Collections.Generic;

namespace ALRITRA.Entities
{
    /// <summary>
    /// Settings for one performance-line chart: load steps, whether flow and ambient temperature
    /// stay at rated values, and the rendered image path. VolumeFlowType and AmbientTemperatureType
    /// use 1 for checked and 0 for unchecked. The appointed temperature and load are strings.
    /// </summary>
    public class LoadLineData
    {
        /// <summary>
        /// 工况参数模式索引
        /// </summary>
        public WorkingConditionModel LoadLineModelIndex { get; set; }

        /// <summary>
        /// 文件名和工作工况lindex索引
        /// </summary>
        public string RecordName { get; set; }

        /// <summary>
        /// 负荷设定
        /// </summary>
        public int LoadSetting { get; set; }

        /// <summary>
        /// 增量
        /// </summary>
        public int Incremental { get; set; }

        /// <summary>
        /// 常负荷
        /// </summary>
        public int Watermark { get; set; }

        /// <summary>
        /// 出水温度
        /// </summary>
        public int OutletWaterTemperatureType { get; set; }

        /// <summary>
        /// 体积流量恒为额定值
        /// 1为选中 0为未选中
        /// </summary>
        public int VolumeFlowType { get; set; }

        /// <summary>
        /// 室外空气温度恒为额定值
        /// 1为选中 0为未选中
        /// </summary>
        public int AmbientTemperatureType { get; set; }

        /// <summary>
        /// 指定的温度
        /// </summary>
        public string AppointTemperature { get; set; }

        /// <summary>
        /// 指定的负荷
        /// </summary>
        public string AppointLoad { get; set; }

        /// <summary>
        /// 线图图片地址
        /// </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// This is a field, not a property, so binding or serialization that reads only properties
        /// will not see it.
        /// </summary>
        public IList<PLVValueObject> PLVValueObjectDtos;

        public LoadLineData()
        {
            // It starts as an empty list, so points can be added without a null check.
            PLVValueObjectDtos = new List<PLVValueObject>();
        }
    }
}
