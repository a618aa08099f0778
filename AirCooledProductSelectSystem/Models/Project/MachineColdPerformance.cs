using System;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 机组制冷性能表数据
    /// </summary>
    public class MachineColdPerformance
    {
        /// <summary>
        /// 制冷工况－室外干球温度
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail ColdingAmbientDryBulbTemperature { get; set; }=new BaseDetail();

        /// <summary>
        /// 出水温度(℃)
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail CoolingOutletWaterTemperature { get; set; } = new BaseDetail();

        /// <summary>
        /// 入水温度
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail CoolingWaterInletTemperature { get; set; } = new BaseDetail();

        /// <summary>
        /// 出口静压
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail CoolingDischarge { get; set; } = new BaseDetail();

        /// <summary>
        /// 额定制冷量(Kw)
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail NominalCoolingCapacity { get; set; } = new BaseDetail();

        /// <summary>
        /// 消耗功率(Kw)
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail CoolingPowerConsumption { get; set; } = new BaseDetail();

        /// <summary>
        /// 能效比
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail CoolingCOP { get; set; } = new BaseDetail();

        /// <summary>
        /// 综合部分负荷系数
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail CoolingIPLV { get; set; } = new BaseDetail();

        /// <summary>
        /// 水阻力
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail CoolingWaterPressureDrop { get; set; } = new BaseDetail();

        /// <summary>
        /// 制冷季节能效比
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail CoolingSEER { get; set; } = new BaseDetail();

        /// <summary>
        /// 制冷噪声
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail CoolingNsc { get; set; } = new BaseDetail();

    }
}
