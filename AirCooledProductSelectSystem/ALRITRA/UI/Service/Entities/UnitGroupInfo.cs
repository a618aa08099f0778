namespace ALRITRA.UI.Service.Entities
{
    /// <summary>
    /// This holds one unit group's ID and name plus a KeyValues&lt;int&gt; for each physical
    /// quantity the group uses. All quantities share that same int-keyed shape, so adding a
    /// quantity means adding another property of this type. Nothing here initialises the
    /// properties; UnitGroupName stays null until a caller assigns it.
    /// </summary>
    public class UnitGroupInfo
    {
        /// <summary>
        /// 机组组信息
        /// </summary>
        public int UnitGroupID { get; set; }

        /// <summary>
        /// 机组组名称
        /// </summary>
        public string UnitGroupName { get; set; }

        /// <summary>
        /// 压力
        /// </summary>
        public ValueObjects.KeyValues<int> Pressure { get; set; }

        /// <summary>
        /// 压力损耗
        /// </summary>
        public ValueObjects.KeyValues<int> PressureDrop { get; set; }
        /// <summary>
        /// 水侧压降
        /// </summary>
        public ValueObjects.KeyValues<int> WaterPressureDrop { get; set; }
        /// <summary>
        /// 水侧承压
        /// </summary>
        public ValueObjects.KeyValues<int> WaterSidePressureBearing { get; set; }
        /// <summary>
        /// 外部剩余压力
        /// </summary>
        public ValueObjects.KeyValues<int> ExternalResidualPressure { get; set; }
        /// <summary>
        /// 扬程
        /// </summary>
        public ValueObjects.KeyValues<int> lift { get; set; }
        /// <summary>
        /// 功率
        /// </summary>
        public ValueObjects.KeyValues<int> Power { get; set; }
        /// <summary>
        /// 电
        /// </summary>
        public ValueObjects.KeyValues<int> Electricity { get; set; }
        /// <summary>
        /// COP/EER/COP
        /// </summary>
        public ValueObjects.KeyValues<int> COP { get; set; }
        /// <summary>
        /// 转速
        /// </summary>
        public ValueObjects.KeyValues<int> RevolvingSpeed { get; set; }

        /// <summary>
        /// 密度
        /// </summary>
        public ValueObjects.KeyValues<int> Density { get; set; }
        /// <summary>
        /// 比热容
        /// </summary>
        public ValueObjects.KeyValues<int> SpecificHeatCapacity { get; set; }
        /// <summary>
        /// 体积流量
        /// </summary>
        public ValueObjects.KeyValues<int> VolumeFlowRate { get; set; }
        /// <summary>
        /// 温度
        /// </summary>
        public ValueObjects.KeyValues<int> Temperature { get; set; }

        /// <summary>
        /// 温差
        /// </summary>
        public ValueObjects.KeyValues<int> TemperatureDifference { get; set; }
        /// <summary>
        /// 单台流量
        /// </summary>
        public ValueObjects.KeyValues<int> MassFlowRate { get; set; }
        /// <summary>
        /// 长度
        /// </summary>
        public ValueObjects.KeyValues<int> Length { get; set; }
        /// <summary>
        /// 面积
        /// </summary>
        public ValueObjects.KeyValues<int> Acreage { get; set; }

        /// <summary>
        /// 直径
        /// </summary>
        public ValueObjects.KeyValues<int> Diameter { get; set; }

        /// <summary>
        /// 体积
        /// </summary>
        public ValueObjects.KeyValues<int> Volume { get; set; }

        /// <summary>
        /// 制冷量
        /// </summary>
        public ValueObjects.KeyValues<int> RefrigeratingCapacity { get; set; }

        /// <summary>
        /// Quality has the same KeyValues&lt;int&gt; type as its neighbours, and this class treats
        /// it no differently from them. It has no summary of its own, so its meaning comes from
        /// whoever fills it.
        /// </summary>
        public ValueObjects.KeyValues<int> Quality { get; set; }

        /// <summary>
        /// 制热量
        /// </summary>
        public ValueObjects.KeyValues<int> HeatingCapacity { get; set; }
    }
}
