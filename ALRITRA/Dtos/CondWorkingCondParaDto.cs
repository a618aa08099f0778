using ALRITRA.Enums;
using ALRITRA.ValueObjects;
using System.Collections.Generic;

namespace ALRITRA.Dtos
{
	/// <summary>
	/// 工况 工况参数
	/// </summary>
	public class CondWorkingCondParaDto
	{
		#region 字段
		/// <summary>
		/// 选择依据
		/// </summary>
		/// <remarks>无</remarks>
		public int SelectionCriteria { get; set; }

		/// <summary>
		/// 序列
		/// </summary>
		/// <remarks>无</remarks>
		public IList<KeyValues<string>> Series { get; set; }

		/// <summary>
		/// 机型
		/// </summary>
		/// <remarks>无</remarks>
		public KeyValues<string> UnitModel { get; set; }

		/// <summary>
		/// 使用总冷量
		/// </summary>
		/// <remarks>无</remarks>
		public int UseTotalCooling { get; set; }

		/// <summary>
		/// 使用总热量
		/// </summary>
		/// <remarks>无</remarks>
		public int UseTotalHeating { get; set; }

		/// <summary>
		/// 总冷量
		/// </summary>
		/// <remarks>无</remarks>
		public RefrigeratingCapacityValueObjectDto TotalCooling { get; set; }

		/// <summary>
		/// 冷量偏差B
		/// </summary>
		/// <remarks>无</remarks>
		public decimal? CoolingDeviB { get; set; }

		/// <summary>
		/// 冷量偏差E
		/// </summary>
		/// <remarks>无</remarks>
		public decimal? CoolingDeviE { get; set; }

		/// <summary>
		/// 总热量
		/// </summary>
		/// <remarks>无</remarks>
		public HeatingCapacityValueObjectDto TotalHeating { get; set; }

		/// <summary>
		/// 热量偏差B
		/// </summary>
		/// <remarks>无</remarks>
		public decimal? HeatingDeviB { get; set; }

		/// <summary>
		/// 热量偏差E
		/// </summary>
		/// <remarks>无</remarks>
		public decimal? HeatingDeviE { get; set; }

		/// <summary>
		/// 制冷干球温度
		/// </summary>
		/// <remarks>无</remarks>
		public TemperatureValueObjectDto CoolingDryBulbTemperature { get; set; }

		/// <summary>
		/// 制热干球温度
		/// </summary>
		/// <remarks>无</remarks>
		public TemperatureValueObjectDto HeatingDryBulbTemperature { get; set; }

		/// <summary>
		/// 制热湿球温度
		/// </summary>
		/// <remarks>无</remarks>
		public TemperatureValueObjectDto HeatingWetBulbTemperature { get; set; }

		/// <summary>
		/// 海拔
		/// </summary>
		/// <remarks>无</remarks>
		public LengthValueObjectDto Altitude { get; set; }

		/// <summary>
		/// 制冷出水温度
		/// </summary>
		/// <remarks>无</remarks>
		public TemperatureValueObjectDto CoolingOutletWaterTemperature { get; set; }

        /// <summary>
        /// 制冷进水温度
        /// </summary>
        public TemperatureValueObjectDto CoolingWaterInletTemperature { get; set; }

		/// <summary>
		/// 制冷污垢系数
		/// </summary>
		/// <remarks>无</remarks>
		public decimal? CoolingFlowCoeffictient { get; set; }

		/// <summary>
		/// 环境水量(制冷)
		/// </summary>
		/// <remarks>无</remarks>
		public VolumeFlowrateValueObjectDto CoolingDischarge { get; set; }

		/// <summary>
		/// 环境水量(制冷)"锁定"还是"不锁定"
		/// </summary>
		/// <remarks>无</remarks>
		public int CoolingExchangerWorkingConditionModel { get; set; }

		/// <summary>
		/// 制热是否锁定热水流量
		/// </summary>
		public int HeatingLockWaterFlow { get; set; }

		/// <summary>
		/// 制热 - 出水温
		/// </summary>
		/// <remarks>无</remarks>
		public TemperatureValueObjectDto HeatingOutletWaterTemperature { get; set; }

        /// <summary>
        /// 制热进水温度
        /// </summary>
        public TemperatureValueObjectDto HeatingWaterInletTemperature { get; set; }

		/// <summary>
		/// 制热污垢系数
		/// </summary>
		/// <remarks>无</remarks>
		public decimal? HeatingFlowCoeffictient { get; set; }

		/// <summary>
		/// 热水流量
		/// </summary>
		/// <remarks>无</remarks>
		public VolumeFlowrateValueObjectDto HeatingDischarge { get; set; }

		/// <summary>
		/// 热水流量是"锁定"还是"不锁定"
		/// </summary>
		/// <remarks>无</remarks>
		public int HeatingExchangerWorkingConditionModel { get; set; }

		/// <summary>
		/// 制冷剂浓度百分比
		/// </summary>
		/// <remarks>无</remarks>
		public decimal ConcentrationOfRefrigerant { get; set; }

		/// <summary>
		/// 污垢系数
		/// </summary>
		/// <remarks>无</remarks>
		public FoulingFactorValueObjectDto FoulingFactor { get; set; }

		/// <summary>
		/// 污垢系数是否未锁定
		/// </summary>
		/// <remarks>无</remarks>
		public int FoulingFactorNotLocked { get; set; }

		/// <summary>
		/// 制冷剂
		/// </summary>
		/// <remarks>无</remarks>
		public KeyValues<string> RefrigeratingMediumListBoxSelectItem { get; set; }
		#endregion
	}
}
