using ALRITRA.ValueObjects;
using System.Collections.Generic;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 机组负荷线
    /// </summary>
public class LoadLineRecordHistory
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public LoadLineRecordHistory()
        {
            // Both lists are created here, so a new record starts with empty point and PLV lists
            // rather than null, and callers can add to them at once. The setters still accept any
            // list, including null, so code that assigns the lists should not rely on this.
            dataPoints = new List<Visifire.Charts.IDataPoint>();
            pLVs = new List<PLV>();
        }


        /// <summary>
        /// 机种
        /// </summary>
        public EnumConditionModel LoadLineModelIndex{get;set;}

        /// <summary>
        /// 备注
        /// </summary>
        public string RecordName { get; set; }

        /// <summary>
        /// 负荷稳定性
        /// </summary>
        public Enums.EnumLoadSetting LoadSetting { get; set; }

        /// <summary>
        /// 增量
        /// </summary>
        public int Incremental { get; set; }

        /// <summary>
        ///水位
        /// </summary>
        public int Watermark { get; set; }
        /// <summary>
        /// 出水温度类型
        /// </summary>
        public Enums.EnumConsAssiSelection OutletWaterTemperatureType { get; set; }

        /// <summary>
        /// 水流量类型
        /// </summary>
        public Enums.EnumConsAssiSelection VolumeFlowType { get; set; }

        /// <summary>
        /// 环境温度类型
        /// </summary>
        public Enums.EnumConsAssiSelection AmbientTemperatureType { get; set; }

        /// <summary>
        /// 指定温度
        /// </summary>
        public string AppointTemperature { get; set; }

        /// <summary>
        /// 指定负载
        /// </summary>
        public string AppointLoad { get; set; }

        /// <summary>
        /// 点列表
        /// </summary>
        public System.Collections.Generic.IList<Visifire.Charts.IDataPoint> dataPoints { get; set; }

        /// <summary>
        /// PLV
        /// </summary>
        public System.Collections.Generic.IList<PLV> pLVs { get; set; }

        public string ImagePath { get; set; }


    }
}
