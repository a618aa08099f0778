using ALRITRA.Enums;
using Newtonsoft.Json;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// A flat record of one machine. Obj* members hold array or bool forms of attributes that also
    /// appear as Base* strings or ints. For example, ObjFrequency (int[]) sits beside BaseFrequency
    /// (string), ObjIsBp (bool) beside BaseIsBp (int), ObjHaveHydraulicModule (bool) beside
    /// BaseHydraulicModule (int), and ObjCompressorLockedRotorElectricity beside the string
    /// CompressorLockedRotorElectricity. Every member is a plain auto-property, so nothing in this
    /// class derives one form from the other. Whoever fills the object must set both forms, and
    /// changing one leaves the other stale. Fields ending in Two hold the second counterpart of the
    /// field without the suffix, as with BaseOsOne and BaseOsTwo or CompressorNum and
    /// CompressorNumTwo. Keep each pair in step when adding or removing a field.
    /// </summary>
    public class MachineDto
    {
        /// <summary>
        /// 机组属性能量调节
        /// </summary>
        public CapacityRegulator[] ObjEnergyControl { get; set; }
        /// <summary>
        /// 机组属性机组频率
        /// </summary>
        public int[] ObjFrequency { get; set; }
        /// <summary>
        /// 机组属性是否有水力模块
        /// </summary>
        public bool ObjHaveHydraulicModule { get; set; }
        /// <summary>
        /// 机组属性是否回收热水
        /// </summary>
        public bool ObjHaveHeatRecovery { get; set; }
        /// <summary>
        /// 机组属性起动方式
        /// </summary>
        public string[] ObjStartingMode { get; set; }
        /// <summary>
        /// 机组属性控制方式
        /// </summary>
        public string[] ObjControlMode { get; set; }
        /// <summary>
        /// 机组属性电压
        /// </summary>
        public int[] ObjSupplyVoltage { get; set; }
        /// <summary>
        /// 机组属性认证
        /// </summary>
        public string[] ObjStandard { get; set; }
        /// <summary>
        /// 机组属性冷媒
        /// </summary>
        public string[] ObjSecondaryRefrigerant { get; set; }
        /// <summary>
        /// 机组属性水泵配置对象 
        /// </summary>
        public int[] ObjWaterpowerOptionalPump { get; set; }
        /// <summary>
        /// 机组属性水泵类型
        /// </summary>
        public string[] ObjWaterpowerSupportPumpType { get; set; }
        /// <summary>
        /// 机组属性是否BP
        /// </summary>
        public bool ObjIsBp { get; set; }
        /// <summary>
        /// 机组属性第一，第二压缩机堵转电流 
        /// </summary>
        public CompressorLockedRotorElectricityDto[] ObjCompressorLockedRotorElectricity { get; set; }


        /// <summary>
        /// GetMachine(int machineId) looks a machine up by this value. Non-nullable value members
        /// default to 0 or false when unset, so a zero BaseNsc, weight or current looks the same as
        /// a missing one. The decimal? and int? members keep null for "missing" instead; check
        /// HasValue before using them. Examples are CompressorLubricationOilCharge,
        /// CompressorMaxElectricity, WaterHeatShellLength, WindHeatRowNum and
        /// ElectricFuseElectricity. Per their summaries, sizes are in millimetres, weights in
        /// kilograms, BaseNsc in kW and BaseAreaCovered in square metres.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 机组基础属性 =》 机组名称 
        /// </summary>
        public string BaseName { get; set; }
        /// <summary>
        /// 机组基础属性 =》 机组系列（单机冷热水为27，单机冷热风为21）
        /// </summary>
        public int BaseSeries { get; set; }
        /// <summary>
        /// 机组基础属性 =》 机组类型（ 0=>Cooling Only 1=>Heat Pump）
        /// </summary>
        public MachineType BaseType { get; set; }
        /// <summary>
        /// 机组基础属性 =》 系统数量（ 1=>Type0 2=>Type2）
        /// <para>Type0 ，Type2 为机组外形比较，进出水口相对位置和供电的输入点</para>
        /// <para> <image url="$(SolutionDir)\MDTYXX.Resource\output\0.png"/> </para>
        /// </summary>
        public SysType BaseOsType { get; set; }
        /// <summary>
        /// 机组基础属性 =》 系统数量 回路数量1
        /// </summary>
        public int BaseOsOne { get; set; }
        /// <summary>
        /// 机组基础属性 =》 系统数量  回路数量2
        /// </summary>
        public int BaseOsTwo { get; set; }
        /// <summary>
        /// 机组基础属性 =》 冷媒类型 
        /// </summary>
        public string BaseCryogenType { get; set; }
        /// <summary>
        /// 机组基础属性 =》  能量调节 
        /// </summary>
        public string BaseEnergyControl { get; set; }
        /// <summary>
        /// 机组基础属性 =》 是否配置BP 
        /// </summary>
        public int BaseIsBp { get; set; }
        /// <summary>
        /// 机组基础属性 =》 频率
        /// </summary>
        public string BaseFrequency { get; set; }
        /// <summary>
        /// 机组基础属性 =》 是否配置水力模块 
        /// </summary>
        public int BaseHydraulicModule { get; set; }
        /// <summary>
        /// 机组基础属性 =》  是否回收热水
        /// </summary>
        public int BaseHeatRecovery { get; set; }
        /// <summary>
        /// 机组基础属性 =》  启动方式
        /// </summary>
        public string BaseBaseStartingMode { get; set; }
        /// <summary>
        /// 机组基础属性 =》  工况集合
        /// </summary>
        public string BaseWorkingConditions { get; set; }
        /// <summary>
        /// 机组基础属性 =》  长度 （毫米）
        /// </summary>
        public int BaseCrewWidth { get; set; }
        /// <summary>
        /// 机组基础属性 =》  宽度 （毫米）
        /// </summary>
        public int BaseCrewLength { get; set; }
        /// <summary>
        /// 机组基础属性 =》  高度（毫米）
        /// </summary>
        public int BaseCrewHeight { get; set; }
        /// <summary>
        /// 机组基础属性 =》  运输部分重量（公斤）
        /// </summary>
        public decimal BaseShippingWeight { get; set; }
        /// <summary>
        /// 机组基础属性 =》  制冷剂充注量 （公斤）
        /// </summary>
        public decimal BaseRefrigerantCharge { get; set; }
        /// <summary>
        /// 机组基础属性 =》  制冷剂充注量2 （公斤）
        /// </summary>
        public decimal BaseRefrigerantChargeTwo { get; set; }
        /// <summary>
        /// 机组基础属性 =》  冷量 （KW)
        /// </summary>
        public decimal BaseNsc { get; set; }
        /// <summary>
        /// 机组基础属性 =》  制冷能效比SEER
        /// </summary>
        public decimal BaseSeer { get; set; }
        /// <summary>
        /// 机组基础属性 =》  额定流量
        /// </summary>
        public decimal BaseRatedFlow { get; set; }
        /// <summary>
        /// 机组基础属性 =》  控制方式
        /// </summary>
        public string BaseControlMode { get; set; }
        /// <summary>
        /// 机组基础属性 =》  供电电压
        /// </summary>
        public string BaseSupplyVoltage { get; set; }
        /// <summary>
        /// 机组基础属性 =》  遵循标准
        /// </summary>
        public string BaseStandard { get; set; }
        /// <summary>
        /// 机组基础属性 =》  冷媒
        /// </summary>
        public string BaseSecondaryRefrigerant { get; set; }
        /// <summary>
        /// 机组基础属性 =》  运行重量
        /// </summary>
        public decimal BaseOperatingWeight { get; set; }
        /// <summary>
        /// 机组基础属性 =》  占地面积 (平米)
        /// </summary>
        public decimal BaseAreaCovered { get; set; }
        /// <summary>
        /// 机组基础属性 =》  重心 X  (mm)
        /// <para>
        ///      用于确保稳定性和安装（毫米）
        /// </para>
        /// </summary>
        public decimal BaseA { get; set; }
        /// <summary>
        /// 机组基础属性 =》  重心 Y (mm)
        /// </summary>
        public decimal BaseB { get; set; }
        /// <summary>
        /// 机组基础属性 =》  重心 Z (mm)
        /// </summary>
        public decimal BaseC { get; set; }
        /// <summary>
        /// 机组基础属性 =》  额定电压范围 (V)
        /// </summary>
        public decimal BaseStartVoltage { get; set; }
        /// <summary>
        /// 压缩机属性=》 数量
        /// </summary>
        public int CompressorNum { get; set; }
        /// <summary>
        /// 压缩机属性=》 数量2
        /// </summary>
        public int CompressorNumTwo { get; set; }
        /// <summary>
        /// 压缩机属性=》 型号
        /// </summary>
        public string CompressorModel { get; set; }
        /// <summary>
        /// 压缩机属性=》 类型
        /// </summary>
        public string CompressorType { get; set; }
        /// <summary>
        /// 压缩机属性=》 类型TWo
        /// </summary>
        public string CompressorTypeTwo { get; set; }
        /// <summary>
        /// 压缩机属性=》 品牌
        /// </summary>
        public string CompressorBrand { get; set; }
        /// <summary>
        /// 压缩机属性=》 润滑油
        /// </summary>
        public string CompressorLubricationOil { get; set; }
        /// <summary>
        /// 压缩机属性=》 润滑油充注量
        /// </summary>
        public decimal? CompressorLubricationOilCharge { get; set; }
        /// <summary>
        /// 压缩机属性=》 润滑油充注量 TWO
        /// </summary>
        public decimal? CompressorLubricationOilChargeTwo { get; set; }
        /// <summary>
        /// 压缩机属性=》 电机功率
        /// </summary>
        public decimal CompressorMotorPower { get; set; }
        /// <summary>
        /// 压缩机属性=》 电机功率 TWo
        /// </summary>
        public decimal CompressorMotorPowerTwo { get; set; }
        /// <summary>
        /// 压缩机属性=》 额定最大电流
        /// </summary>
        public decimal? CompressorMaxElectricity { get; set; }
        /// <summary>
        /// 压缩机属性=》 额定最大电流
        /// </summary>
        public decimal? CompressorMaxElectricityTwo { get; set; }
        /// <summary>
        /// 压缩机属性=》 堵转电流
        /// </summary>
        public string CompressorLockedRotorElectricity { get; set; }
      
        /// <summary>
        /// 换热器属性=》 类型
        /// </summary>
        public string WaterHeatType { get; set; }
        /// <summary>
        /// 换热器属性=》 型号
        /// </summary>
        public string WaterHeatModel { get; set; }
        /// <summary>
        /// 换热器属性=》 接管口径
        /// </summary>
        public string WaterHeatAdapterPipeDiameter { get; set; }
        /// <summary>
        /// 换热器属性=》 接口类型
        /// </summary>
        public string WaterHeatConnectionType { get; set; }
        /// <summary>
        /// 换热器属性=》 水容量
        /// </summary>
        public decimal WaterHeatWaterCapacity { get; set; }
        /// <summary>
        /// 换热器属性=》 换热管口径
        /// </summary>
        public decimal? WaterHeatExchangePipeDiameter { get; set; }
        /// <summary>
        /// 换热器属性=》 壁厚
        /// </summary>
        public decimal? WaterHeatWallThickness { get; set; }
        /// <summary>
        /// 换热器属性=》 壳体长度
        /// </summary>
        public decimal? WaterHeatShellLength { get; set; }
        /// <summary>
        /// 换热器属性=》 壳体直径
        /// </summary>
        public decimal? WaterHeatShellDiameter { get; set; }
       
        /// <summary>
        /// 风冷换热器属性=》 换热器类型
        /// </summary>
        public string WindHeatType { get; set; }
        /// <summary>
        /// 风冷换热器属性=》 列数
        /// </summary>
        public int? WindHeatRowNum { get; set; }
        /// <summary>
        /// 风冷换热器属性=》 换热管口径
        /// </summary>
        public decimal? WindHeatExchangePipeDiameter { get; set; }
        /// <summary>
        /// 风冷换热器属性=》 壁厚
        /// </summary>
        public decimal? WindHeatWallThickness { get; set; }
        /// <summary>
        /// 风冷换热器属性=》 风机数量
        /// </summary>
        public int WindHeatFanNum { get; set; }
        /// <summary>
        /// 风冷换热器属性=》 风量
        /// </summary>
        public decimal WindHeatBlowingRate { get; set; }
        /// <summary>
        /// 风冷换热器属性=》 风机功率
        /// </summary>
        public decimal WindHeatMotorPower { get; set; }
        /// <summary>
        /// 风冷换热器属性=》 风机电流
        /// </summary>
        public decimal WindHeatMotorElectricity { get; set; }

        /// <summary>
        /// 用电情况属性=》  最大电流功率
        /// </summary>
        public decimal? ElectricMaxPower { get; set; }
        /// <summary>
        /// 用电情况属性=》  最大电流功率2
        /// </summary>
        public decimal? ElectricMaxPowerTwo { get; set; }
        /// <summary>
        /// 用电情况属性=》 最大电流
        /// </summary>
        public decimal ElectricMaxElectricity { get; set; }
        /// <summary>
        /// 用电情况属性=》  最大电流2
        /// </summary>
        public decimal ElectricMaxElectricityTwo { get; set; }
        /// <summary>
        /// 用电情况属性=》 电源线规格
        /// </summary>
        public string ElectricWireSpec { get; set; }
        /// <summary>
        /// 用电情况属性=》 保险丝额定电流
        /// </summary>
        public decimal? ElectricFuseElectricity { get; set; }
        /// <summary>
        /// 用电情况属性=》 关闭控制器的电流消耗
        /// </summary>
        public decimal? ElectricOffElectricity { get; set; }

        /// <summary>
        /// 热回收属性=》 能源回收量
        /// </summary>
        public decimal RecoveryHeatQuantity { get; set; }
        /// <summary>
        /// 热回收属性=》 调节方式
        /// </summary>
        public string RecoveryHeatType { get; set; }
        /// <summary>
        /// 热回收属性=》 进水口温度
        /// </summary>
        public string RecoveryInletTemperature { get; set; }
        /// <summary>
        /// 热回收属性=》 出水口温度
        /// </summary>
        public string RecoveryOutletTemperature { get; set; }
        /// <summary>
        /// 热回收属性=》 流量
        /// </summary>
        public int RecoveryFlow { get; set; }
        /// <summary>
        /// 热回收属性=》 水压降
        /// </summary>
        public decimal RecoveryWaterPressureDrop { get; set; }
        /// <summary>
        /// 热回收属性=》 接管口径
        /// </summary>
        public string RecoveryAdapterPipeDiameter { get; set; }
        /// <summary>
        /// 热回收属性=》 进水口类型
        /// </summary>
        public string RecoveryConnectionType { get; set; }

        /// <summary>
        /// 水力模块属性=》 初级水泵是否可选
        /// </summary>
        public string WaterpowerOptionalPump { get; set; }
        /// <summary>
        /// 水力模块属性=》 支持水泵类型
        /// </summary>
        public string WaterpowerSupportPumpType { get; set; }
        /// <summary>
        /// 水力模块属性=》 进水口尺寸
        /// </summary>
        public string WaterpowerWaterpipeSize { get; set; }
        /// <summary>
        /// 水力模块属性=》 接电压类型
        /// </summary>
        public PowerType WaterpowerPowerSupplyType { get; set; }
        /// <summary>
        /// 机组基础属性 =》 供电电压(区域)
        /// </summary>
        public BaseRegion BaseRegion { get; set; }
        /// <summary>
        /// 热回收属性=》 重量
        /// </summary>
        public decimal RecoveryWeight { get; set; }
        /// <summary>
        /// 水力模块属性=》 水泵扬程
        /// </summary>
        public decimal WaterpowerLength{ get; set; }

        /// <summary>
        /// 风机COS
        /// </summary>
        public decimal WindHeatCos { get; set; }
    }
}
