using System.Collections.Generic;
using ALRITRA.Enums;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 负荷线 负荷线数据
    /// </summary>
    public class LoadLineDataDto
    {
        /// <summary>
        /// The constructor only creates the list; every other member keeps its default until
        /// assigned.
        /// </summary>
        public LoadLineDataDto()
        {
            // Starts as an empty list so points can be added straight away; the field stays
            // writable, so it can still be set to null later.
            PLVValueObjectDtos = new List<PLVValueObjectDto>();
        }
        /// <summary>
        /// Declared as a public field, not a property, so code that reflects only over properties
        /// will not see this list.
        /// </summary>
        public IList<PLVValueObjectDto> PLVValueObjectDtos;

        /// <summary>
        /// 选型界面点击自定义负荷线传入的枚举，显示负荷线界面需要用到
        /// </summary>
        /// <remarks>无</remarks>
        public WorkingConditionModel LoadLineModelIndex { get; set; }

        /// <summary>
        /// 记录名字
        /// </summary>
        /// <remarks>无</remarks>
        public string RecordName { get; set; }

        /// <summary>
        /// 负荷设置界面参数 - radiobutton - 比例
        /// </summary>
        /// <remarks>无</remarks>
        public int LoadSetting { get; set; }

        /// <summary>
        /// 负荷设置界面参数 - radiobutton - 增量
        /// </summary>
        /// <remarks>无</remarks>
        public int Incremental { get; set; }

        /// <summary>
        /// 负荷设置界面参数 - textbox - 比例
        /// </summary>
        /// <remarks>无</remarks>
        public int Watermark { get; set; }

        /// <summary>
        /// 负荷设置界面参数 - comboBox_hanPress_12 - 出水水温
        /// </summary>
        /// <remarks>无</remarks>
        public int OutletWaterTemperatureType { get; set; }

        /// <summary>
        /// 负荷设置界面参数 - comboBox_hanPress_13 - 水量
        /// </summary>
        /// <remarks>无</remarks>
        public int VolumeFlowType { get; set; }

        /// <summary>
        /// 负荷设置界面参数 - comboBox_hanPress_14 - 环境温度
        /// </summary>
        /// <remarks>无</remarks>
        public int AmbientTemperatureType { get; set; }

        /// <summary>
        /// 负荷设置界面参数 - combox - 指定温度
        /// </summary>
        /// <remarks>无</remarks>
        public string AppointTemperature { get; set; }

        /// <summary>
        /// 负荷设置界面参数 - combox - 指定负荷
        /// </summary>
        /// <remarks>无</remarks>
        public string AppointLoad { get; set; }

        /// <summary>
        /// 负荷设置界面参数 - 图片存储地址
        /// </summary>
        public string ImagePath { get; set; }
    }
}
