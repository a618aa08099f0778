using System.Linq;
using System.Reflection;
using ALRITRA.Enums;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 机型
    /// date：2017-04-29 09:55:20
    /// desc:
    /// xmlconvert  2017-04-25 17:54:12
    /// ORM  2017-04-26 19:19:19
    /// </summary>
    public class Machine : IntegerRoot
    {
        /// <summary>
        /// PrimaryKeyName and PrimaryKeyAlias differ only in case. Both are const, so their values
        /// are compiled into every caller, and changing one needs those callers rebuilt, not just
        /// this assembly.
        /// </summary>
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";

        /// <summary>
        /// 机组名称
        /// </summary>
        public string BaseName { get; set; }
        /// <summary>
        /// 所属机组
        /// </summary>
        public int BaseSeries { get; set; }
        /// <summary>
        /// 机组类型
        /// </summary>
        public MachineType BaseType { get; set; }
        /// <summary>
        /// OS类型Tag
        /// </summary>
        public SysType BaseOsType { get; set; }
        /// <summary>
        /// OSGW数
        /// </summary>
        public int BaseOsOne { get; set; }
        /// <summary>
        /// OS数
        /// </summary>
        public int BaseOsTwo { get; set; }
        /// <summary>
        /// 冷媒类型
        /// </summary>
        public string BaseCryogenType { get; set; }
        /// <summary>
        /// 能量调节
        /// </summary>
        public string BaseEnergyControl { get; set; }
        /// <summary>
        /// BP
        /// </summary>
        public int BaseIsBp { get; set; }
        /// <summary>
        /// 运行频率
        /// </summary>
        public string BaseFrequency { get; set; }
        /// <summary>
        /// 液压模块带水泵
        /// </summary>
        public int BaseHydraulicModule { get; set; }
        /// <summary>
        /// 热回收功能
        /// </summary>
        public int BaseHeatRecovery { get; set; }
        /// <summary>
        /// 机组起动模式
        /// </summary>
        public string BaseBaseStartingMode { get; set; }
        /// <summary>
        /// 机组工况范围
        /// </summary>
        public string BaseWorkingConditions { get; set; }
        /// <summary>
        /// 机组宽
        /// </summary>
        public int BaseCrewWidth { get; set; }
        /// <summary>
        /// 机组长
        /// </summary>
        public int BaseCrewLength { get; set; }
        /// <summary>
        /// 机组高
        /// </summary>
        public int BaseCrewHeight { get; set; }
        /// <summary>
        /// 机组运输重量
        /// </summary>
        public decimal BaseShippingWeight { get; set; }
        /// <summary>
        /// 制冷剂灌注量
        /// </summary>
        public decimal BaseRefrigerantCharge { get; set; }
        /// <summary>
        /// 制冷剂灌注量二
        /// </summary>
        public decimal BaseRefrigerantChargeTwo { get; set; }
        /// <summary>
        /// NSC
        /// </summary>
        public decimal BaseNsc { get; set; }
        /// <summary>
        /// 名义制冷季节性能SEER
        /// </summary>
        public decimal BaseSeer { get; set; }
        /// <summary>
        /// 额定水流量
        /// </summary>
        public decimal BaseRatedFlow { get; set; }
        /// <summary>
        /// 功率控制方式
        /// </summary>
        public string BaseControlMode { get; set; }
        /// <summary>
        /// 电源供电电压
        /// </summary>
        public string BaseSupplyVoltage { get; set; }
        /// <summary>
        /// 认证标准
        /// </summary>
        public string BaseStandard { get; set; }
        /// <summary>
        /// 二级冷媒
        /// </summary>
        public string BaseSecondaryRefrigerant { get; set; }
        /// <summary>
        /// 机组运行重量
        /// </summary>
        public decimal BaseOperatingWeight { get; set; }
        /// <summary>
        /// 占用面积
        /// </summary>
        public decimal BaseAreaCovered { get; set; }
        /// <summary>
        /// A计值
        /// </summary>
        public decimal BaseA { get; set; }
        /// <summary>
        /// B计值
        /// </summary>
        public decimal BaseB { get; set; }
        /// <summary>
        /// C计值
        /// </summary>
        public decimal BaseC { get; set; }
        /// <summary>
        /// 起动电压
        /// </summary>
        public decimal BaseStartVoltage { get; set; }
        /// <summary>
        /// 压机数量一
        /// </summary>
        public int CompressorNum { get; set; }
        /// <summary>
        /// 压机数量二
        /// </summary>
        public int CompressorNumTwo { get; set; }
        /// <summary>
        /// 压机型号
        /// </summary>
        public string CompressorModel { get; set; }
        /// <summary>
        /// 压机类型一
        /// </summary>
        public string CompressorType { get; set; }
        /// <summary>
        /// 压机类型二
        /// </summary>
        public string CompressorTypeTwo { get; set; }
        /// <summary>
        /// 压机品牌
        /// </summary>
        public string CompressorBrand { get; set; }
        /// <summary>
        /// 润滑油类型
        /// </summary>
        public string CompressorLubricationOil { get; set; }
        /// <summary>
        /// 润滑油一
        /// </summary>
        public decimal? CompressorLubricationOilCharge { get; set; }
        /// <summary>
        /// 润滑油二
        /// </summary>
        public decimal? CompressorLubricationOilChargeTwo { get; set; }
        /// <summary>
        /// 压机马达功率一
        /// </summary>
        public decimal CompressorMotorPower { get; set; }
        /// <summary>
        /// 压机马达功率二
        /// </summary>
        public decimal CompressorMotorPowerTwo { get; set; }
        /// <summary>
        /// 最大耗电量千瓦一
        /// </summary>
        public decimal? CompressorMaxElectricity { get; set; }
        /// <summary>
        /// 最大耗电量千瓦二
        /// </summary>
        public decimal? CompressorMaxElectricityTwo { get; set; }
        /// <summary>
        /// 堵转电流安
        /// </summary>
        public string CompressorLockedRotorElectricity { get; set; }
        /// <summary>
        /// 换热器类型
        /// </summary>
        public string WaterHeatType { get; set; }
        /// <summary>
        /// 换热器型号
        /// </summary>
        public string WaterHeatModel { get; set; }
        /// <summary>
        /// 换热接头管围
        /// </summary>
        public string WaterHeatAdapterPipeDiameter { get; set; }
        /// <summary>
        /// 换热器接孔类型
        /// </summary>
        public string WaterHeatConnectionType { get; set; }
        /// <summary>
        /// 水容量
        /// </summary>
        public decimal WaterHeatWaterCapacity { get; set; }
        /// <summary>
        /// 管束交换管路管径
        /// </summary>
        public decimal? WaterHeatExchangePipeDiameter { get; set; }
        /// <summary>
        /// 管壁厚
        /// </summary>
        public decimal? WaterHeatWallThickness { get; set; }
        /// <summary>
        /// 壳之长度
        /// </summary>
        public decimal? WaterHeatShellLength { get; set; }
        /// <summary>
        /// 壳之直径
        /// </summary>
        public decimal? WaterHeatShellDiameter { get; set; }
        /// <summary>
        /// 换热器类型
        /// </summary>
        public string WindHeatType { get; set; }
        /// <summary>
        /// 换热器排管
        /// </summary>
        public int? WindHeatRowNum { get; set; }
        /// <summary>
        /// 管翅交换管管径
        /// </summary>
        public decimal? WindHeatExchangePipeDiameter { get; set; }
        /// <summary>
        /// 管壁厚
        /// </summary>
        public decimal? WindHeatWallThickness { get; set; }
        /// <summary>
        /// 风扇数
        /// </summary>
        public int WindHeatFanNum { get; set; }
        /// <summary>
        /// 风量
        /// </summary>
        public decimal WindHeatBlowingRate { get; set; }
        /// <summary>
        /// 马达功率
        /// </summary>
        public decimal WindHeatMotorPower { get; set; }
        /// <summary>
        /// 耗电量KW
        /// </summary>
        public decimal WindHeatMotorElectricity { get; set; }
        /// <summary>
        /// 机组最大功率一
        /// </summary>
        public decimal? ElectricMaxPower { get; set; }
        /// <summary>
        /// 机组最大功率二
        /// </summary>
        public decimal? ElectricMaxPowerTwo { get; set; }
        /// <summary>
        /// 最大耗电量一
        /// </summary>
        public decimal ElectricMaxElectricity { get; set; }
        /// <summary>
        /// 最大耗电量二
        /// </summary>
        public decimal ElectricMaxElectricityTwo { get; set; }
        /// <summary>
        /// 推荐线规
        /// </summary>
        public string ElectricWireSpec { get; set; }
        /// <summary>
        /// 推荐保险丝电流
        /// </summary>
        public decimal? ElectricFuseElectricity { get; set; }
        /// <summary>
        /// 最大待机电流
        /// </summary>
        public decimal? ElectricOffElectricity { get; set; }
        /// <summary>
        /// 热回收容量
        /// </summary>
        public decimal RecoveryHeatQuantity { get; set; }
        /// <summary>
        /// 热回收类型
        /// </summary>
        public string RecoveryHeatType { get; set; }
        /// <summary>
        /// 进水温度
        /// </summary>
        public string RecoveryInletTemperature { get; set; }
        /// <summary>
        /// 出水温度
        /// </summary>
        public string RecoveryOutletTemperature { get; set; }
        /// <summary>
        /// 流量
        /// </summary>
        public int RecoveryFlow { get; set; }
        /// <summary>
        /// 水压降
        /// </summary>
        public decimal RecoveryWaterPressureDrop { get; set; }
        /// <summary>
        /// 连接管径
        /// </summary>
        public string RecoveryAdapterPipeDiameter { get; set; }
        /// <summary>
        /// 连接方式
        /// </summary>
        public string RecoveryConnectionType { get; set; }
        /// <summary>
        /// 可选易装双联泵
        /// </summary>
        public string WaterpowerOptionalPump { get; set; }
        /// <summary>
        /// 支撑型号
        /// </summary>
        public string WaterpowerSupportPumpType { get; set; }
        /// <summary>
        /// 管道尺寸
        /// </summary>
        public string WaterpowerWaterpipeSize { get; set; }
        /// <summary>
        /// 电源供电类型
        /// </summary>
        public PowerType WaterpowerPowerSupplyType { get; set; }
        /// <summary>
        /// 地区
        /// </summary>
        public BaseRegion BaseRegion { get; set; }
        /// <summary>
        /// 热回收重量
        /// </summary>
        public decimal RecoveryWeight { get; set; }
        /// <summary>
        /// 长度
        /// </summary>
        public decimal WaterpowerLength { get; set; }
        /// <summary>
        /// 流量使用cos
        /// </summary>
        public decimal WindHeatCos { get; set; }

        /// <summary>
        /// Returns the name of every public property of Machine, including those inherited from
        /// IntegerRoot, except TableName. Nullable ones such as CompressorLubricationOilCharge and
        /// enum-typed ones such as BaseType, BaseOsType, WaterpowerPowerSupplyType and BaseRegion
        /// are listed by name like any other, with no sign of their type. Adding, removing or
        /// renaming a property changes this list directly.
        /// </summary>
        public static string[] GetFields()
        {
            // GetProperties with no arguments also returns public static properties, which is why
            // the static TableName has to be filtered out by name. Any other public static
            // property added to this class would pass the filter and appear as a field. The
            // comparison is an exact, case-sensitive string match, so renaming TableName without
            // updating the literal would let it into the list. Reflection does not guarantee the
            // order of the names, so callers should not pair them with values by position.
            return typeof(Machine).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        /// <summary>
        /// Static, so it can be read without an instance. Being static also makes GetProperties
        /// return it, hence the filter above.
        /// </summary>
        public static string TableName
        {
            get
            {
                // Rebuilt on every access rather than cached: DbTablePrefix followed by
                // DbTableMargin formatted with the literal "Machine". If DbTableMargin has no {0}
                // placeholder, the entity name is dropped. A placeholder index above {0} makes
                // string.Format throw FormatException. The literal is not tied to the class name,
                // so renaming the class leaves the table name unchanged.
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, "Machine");
            }
        }
    }
}
