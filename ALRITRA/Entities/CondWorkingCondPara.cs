using ALRITRA.Dtos;
using ALRITRA.ValueObjects;
using System.Collections.Generic;

namespace ALRITRA.Entities
{
    /// <summary>
    /// Inputs for one working condition. SelectionCriteria is 0 for cooling capacity and 1 for
    /// hourly cooling-load data. UseTotalCooling, UseTotalHeating and FoulingFactorNotLocked are
    /// int flags rather than bool; for FoulingFactorNotLocked, 0 means locked and 1 means unlocked.
    /// The deviation bounds and flow coefficients are nullable decimals, so null means no value was
    /// given, which is different from 0. ConcentrationOfRefrigerant is not nullable and reads 0
    /// when unset. Every KeyValues, list and value-object member starts as null. The regions only
    /// group members. The 总功率 region also holds the temperature, altitude, flow, fouling and
    /// antifreeze settings.
    /// </summary>
    public class CondWorkingCondPara
    {
        /// <summary>
        /// 选择条件
        /// 0-制冷量 1-逐时冷负荷数据
        /// </summary>
        public int SelectionCriteria { get; set; }

        /// <summary>
        /// 系列
        /// </summary>
        public IList<KeyValues<string>> Series { get; set; }

        #region 准机组小样设置
        /// <summary>
        /// 机组型号
        /// </summary>
        public KeyValues<string> UnitModel { get; set; }
        #endregion

        #region 总功率
        /// <summary>
        /// 选择制冷量
        /// 0-否 1-是
        /// </summary>
        public int UseTotalCooling { get; set; }

        /// <summary>
        /// 选择制热量
        /// 0-否 1-是
        /// </summary>
        public int UseTotalHeating { get; set; }

        /// <summary>
        /// 制冷量
        /// </summary>
        public PowerValueObjectDto TotalCooling { get; set; }

        /// <summary>
        /// 制冷偏差最小
        /// </summary>
        public decimal? CoolingDeviB { get; set; }

        /// <summary>
        /// 制冷偏差最大
        /// </summary>
        public decimal? CoolingDeviE { get; set; }

        /// <summary>
        /// 制热量
        /// </summary>
        public PowerValueObjectDto TotalHeating { get; set; }

        /// <summary>
        /// 制热偏差最小
        /// </summary>
        public decimal? HeatingDeviB { get; set; }

        /// <summary>
        /// 制热偏差最大
        /// </summary>
        public decimal? HeatingDeviE { get; set; }

        /// <summary>
        /// 制冷 干球温度
        /// </summary>
        public TemperatureValueObjectDto CoolingDryBulbTemperature { get; set; }

        /// <summary>
        /// 制热 干球温度
        /// </summary>
        public TemperatureValueObjectDto HeatingDryBulbTemperature { get; set; }

        /// <summary>
        /// 制热 湿球温度
        /// </summary>
        public TemperatureValueObjectDto HeatingWetBulbTemperature { get; set; }

        /// <summary>
        /// 海拔
        /// </summary>
        public LengthValueObjectDto Altitude { get; set; }

        /// <summary>
        /// 制冷 出水温度
        /// </summary>
        public TemperatureValueObjectDto CoolingOutletWaterTemperature { get; set; }

        /// <summary>
        /// 制冷 进水温度
        /// </summary>
        public TemperatureValueObjectDto CoolingWaterInletTemperature { get; set; }

        /// <summary>
        /// 制冷 流量系数
        /// </summary>
        public decimal? CoolingFlowCoeffictient { get; set; }

        /// <summary>
        /// 制冷 流量
        /// </summary>
        public VolumeFlowrateValueObjectDto CoolingDischarge { get; set; }

        /// <summary>
        /// 制冷 水路换热器工作模式
        /// </summary>
        public int CoolingExchangerWorkingConditionModel { get; set; }

        /// <summary>
        /// 制热 锁定水流量
        /// </summary>
        public int HeatingLockWaterFlow { get; set; }

        /// <summary>
        /// 制热 出水温度
        /// </summary>
        public TemperatureValueObjectDto HeatingOutletWaterTemperature { get; set; }

        /// <summary>
        /// 制热 进水温度
        /// </summary>
        public TemperatureValueObjectDto HeatingWaterInletTemperature { get; set; }

        /// <summary>
        /// 制热 流量系数
        /// </summary>
        public decimal? HeatingFlowCoeffictient { get; set; }

        /// <summary>
        /// 制热 流量
        /// </summary>
        public VolumeFlowrateValueObjectDto HeatingDischarge { get; set; }

        /// <summary>
        /// 制热 水路换热器工作模式
        /// </summary>
        public int HeatingExchangerWorkingConditionModel { get; set; }

        /// <summary>
        /// 防冻液浓度
        /// </summary>
        public decimal ConcentrationOfRefrigerant { get; set; }

        /// <summary>
        /// 水侧污垢系数m²K/W
        /// </summary>
        public FoulingFactorValueObject FoulingFactor { get; set; }

        /// <summary>
        /// 水侧污垢系数是否未锁定
        /// 0-锁定 1-未锁定
        /// </summary>
        public int FoulingFactorNotLocked { get; set; }

        /// <summary>
        /// 防冻液类型
        /// </summary>
        public KeyValues<string> RefrigeratingMediumListBoxSelectItem { get; set; }
        #endregion
    }
}
