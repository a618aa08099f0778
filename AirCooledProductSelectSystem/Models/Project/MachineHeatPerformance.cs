/*
 * Holds the rows of the heating performance table. Two BaseDetailCollection sources are tagged as
 * combo boxes, and the BaseDetail rows are tagged as text boxes. Every member starts as a new,
 * empty instance, so none is null until a setter is given null. Only the two data sources,
 * HeatingSCOP and HeatingNsc raise PropertyChanged when they are replaced. Assigning a new object
 * to any other row notifies no binding.
 */
using System;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 机组热性能表数据
    /// </summary>
    public class MachineHeatPerformance:Basics.Models.NotificationObject
    {

        /// <summary>
        /// 制热工况－室外温度数据源
        /// </summary>
        private BaseDetailCollection _HeatingAmbientTemperatureDataSource = new BaseDetailCollection();

        /// <summary>
        /// 制热工况－室外温度数据源
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.Combox)]
        public BaseDetailCollection HeatingAmbientTemperatureDataSource
        {
            get
            {
                return _HeatingAmbientTemperatureDataSource;
            }
            set
            {
                var item = value;
                // The incoming collection is changed in place: an empty or null DefualtValue
                // becomes "Average" before it is stored. A null value throws a
                // NullReferenceException here.
                if (string.IsNullOrEmpty(item.DefualtValue))
                {
                    item.DefualtValue = "Average";
                }
                _HeatingAmbientTemperatureDataSource = item;
                // The notice is raised after the field is assigned, so bound controls read the new
                // collection and its filled-in default.
                RaisePropertyChanged("HeatingAmbientTemperatureDataSource");
            }
        }

        /// <summary>
        /// 制热工况－水温数据源
        /// </summary>
        private BaseDetailCollection _HeatingWaterTemperatureDataSource = new BaseDetailCollection();

        /// <summary>
        /// 制热工况－水温数据源
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.Combox)]
        public BaseDetailCollection HeatingWaterTemperatureDataSource
        {
            get
            {

                return _HeatingWaterTemperatureDataSource;
            }
            set
            {

                // Unlike the ambient-temperature source, no default value is filled in here, and
                // null is stored as given.
                _HeatingWaterTemperatureDataSource = value;
                RaisePropertyChanged("HeatingWaterTemperatureDataSource");
            }
        }

        /// <summary>
        /// 室外干球温度(℃)
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail HeatingAmbientDryBulbTemperature { get; set; } = new BaseDetail();

        /// <summary>
        /// 室外湿球温度(℃)
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail HeatingAmbientWetBulbTemperature { get; set; } = new BaseDetail();

        /// <summary>
        /// 出水温度(℃)
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail HeatingOutletWaterTemperature { get; set; } = new BaseDetail();

        /// <summary>
        /// 入水温度
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail HeatingWaterInletTemperature { get; set; } = new BaseDetail();

        /// <summary>
        /// 出口静压
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail HeatingDischarge { get; set; } = new BaseDetail();

        /// <summary>
        /// 额定制热量(Kw)
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail NominalHeatingCapacity { get; set; } = new BaseDetail();

        /// <summary>
        /// 消耗功率(Kw)
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail HeatingPowerConsumption { get; set; } = new BaseDetail();

        /// <summary>
        /// 性能系数
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail HeatingCOP { get; set; } = new BaseDetail();

        /// <summary>
        /// 综合部分负荷系数（IPLVH）
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail HeatingIPLVH { get; set; } = new BaseDetail();

        /// <summary>
        /// 水阻力
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail HeatingWaterPressureDrop { get; set; } = new BaseDetail();


        /// <summary>
        /// 除霜修正系数（SCOP）
        /// </summary>
        private BaseDetail _HeatingSCOP = new BaseDetail();

        /// <summary>
        /// 除霜修正系数（SCOP）
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail HeatingSCOP
        {
            get { return _HeatingSCOP; }
            set
            {
                // Replacing the row object raises the notice. Editing Head or Text on the existing
                // row does not, because BaseDetail raises no change notice of its own.
                _HeatingSCOP = value;
                RaisePropertyChanged("HeatingSCOP");

            }
        }

        /// <summary>
        /// 供热噪声（Nsc）
        /// </summary>
        private BaseDetail _HeatingNsc = new BaseDetail();

        /// <summary>
        /// 供热噪声（Nsc）
        /// </summary>
        [Attribute.PressureAttrbute(Attribute.ControlType.TextBox)]
        public BaseDetail HeatingNsc
        {
            get { return _HeatingNsc; }
            set

            {
                // The notice is raised after the field is assigned, so the bound text box picks up
                // the new BaseDetail.
                _HeatingNsc = value;
                RaisePropertyChanged("HeatingNsc");
            }
        }
    }
}
