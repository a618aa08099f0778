/*
 * Plain data holders for the PLV history view and the machine detail panels. PLVRecordHistory
 * keeps one saved part-load calculation: the working-condition model and the selected cooling and
 * heating items, the record and standard names, the KWKW and KWTON strings, a description, the
 * chart points, the PLV rows and an image path. The three MachineDetaile classes group BaseDetail
 * entries for electrical data, the compressor and the water-side heat exchanger.
 */
using ALRITRA.Enums;
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.Entities;
using AirCooledProductSelectSystem.CustomControls;
using System;
using AirCooledProductSelectSystem.Models.Project.MachineView;
using System.Collections.Generic;
using Visifire.Charts;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 历史记录数据格式
    /// </summary>
    public class PLVRecordHistory
    {
        /// <summary>
        /// Both collections start as empty lists, so callers can add chart points and PLV rows
        /// without a null check; the string properties start as null.
        /// </summary>
        public PLVRecordHistory()
        {
            dataPoints = new List<IDataPoint>();
            pLVs = new List<PLV>();
        }
        /// <summary>
        /// These are plain auto-properties on a class that is not a NotificationObject, so setting
        /// one raises no change notification and a bound view will not refresh on its own.
        /// </summary>
        public ALRITRA.Enums.WorkingConditionModel ModelIndex
        {
            get;
            set;
        }
        public string CoolingSelectItem 
        {
            get;
            set;
        }
        public string HeatingSelectItem 
        {
            get;
            set;
        }
        public string RecordName
        {
            get;
            set;
        }
        public string PLVStandardName
        {
            get;
            set;
        }
        /// <summary>
        /// KWKW and KWTON are held as finished strings; nothing here converts between them or
        /// checks their format.
        /// </summary>
        public string KWKW
        {
            get;
            set;
        }
        public string KWTON
        {
            get;
            set;
        }
        public string PLVCalcDesc
        {
            get;
            set;
        }
        /// <summary>  
        /// 存点集合  
        /// </summary>  
        public IList<IDataPoint> dataPoints
        {
            get;
            set;
        }
        /// <summary>  
        /// PLV计算相关成员  
        /// </summary>  
        public IList<PLV> pLVs
        {
            get;
            set;
        }
        /// <summary>  
        /// 图片路径  
        /// </summary>  
        public string ImagePath
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Each BaseDetail starts as its own new instance, so every row exists before data is filled
    /// in; the setters are auto-properties, so replacing one raises no change notification even
    /// though the class derives from NotificationObject.
    /// </summary>
    public class MachineDetaileElectricalInformation:NotificationObject
    {
        public BaseDetail UnitPowerSupply { get; set; } = new BaseDetail();
        public BaseDetail StartingCurrent { get; set; } = new BaseDetail();
        public BaseDetail RatedCoolingCurrent { get; set; } = new BaseDetail();
        public BaseDetail PowerCordSpecification { get; set; } = new BaseDetail();
        public BaseDetail RatedHeatingCurrent { get; set; } = new BaseDetail();
        public BaseDetail ManualSwitchingCurrent { get; set; } = new BaseDetail();
        public BaseDetail MaximumOperatingCurrent { get; set; } = new BaseDetail();
        public BaseDetail FuseCurrent { get; set; } = new BaseDetail();
        public BaseDetail MaximumOperatingPower { get; set; } = new BaseDetail();
    }
    /// <summary>
    /// Same pattern as the electrical group: nine BaseDetail entries, each created along with the
    /// object.
    /// </summary>
    public class MachineDetaileCompressor :NotificationObject
    {
        public BaseDetail Type { get; set; } = new BaseDetail();
        public BaseDetail Model { get; set; } = new BaseDetail();
        public BaseDetail Brand { get; set; } = new BaseDetail();
        public BaseDetail NumberOfCompressors { get; set; } = new BaseDetail();
        public BaseDetail LubricatingOilModel { get; set; } = new BaseDetail();
        public BaseDetail FillingCapacityOfLubricatingOil { get; set; } = new BaseDetail();
        public BaseDetail CompressoMotorConfigurationPower { get; set; } = new BaseDetail();
        /// <summary>
        /// This is the compressor's own entry, separate from the MaximumOperatingCurrent of the
        /// same name in MachineDetaileElectricalInformation.
        /// </summary>
        public BaseDetail MaximumOperatingCurrent { get; set; } = new BaseDetail();
        public BaseDetail LockedRotorCurrent { get; set; } = new BaseDetail();
    }
    /// <summary>
    /// Twelve BaseDetail entries for the water-side heat exchanger, each created along with the
    /// object, with refrigerant data kept beside the shell and pipe sizes.
    /// </summary>
    public class MachineDetaileWaterSideHeatExchanger:NotificationObject
    {
        public BaseDetail TypeOfHeatExchanger { get; set; } = new BaseDetail();
        public BaseDetail Model {get;set;} = new BaseDetail();
        public BaseDetail DiameterOfHeatExchangePipe {get;set;} = new BaseDetail();
        public BaseDetail Refrigerant { get; set; } = new BaseDetail();
        public BaseDetail WaterHeatWallThickness {get;set;} = new BaseDetail();
        public BaseDetail ConcentrationOfRefrigerant { get; set; } = new BaseDetail();
        public BaseDetail ShellLength { get; set; } = new BaseDetail();
        public BaseDetail FoulingFactor {get;set;} = new BaseDetail();
        public BaseDetail ShellDiameter {get;set;} = new BaseDetail();
        public BaseDetail WaterPipeConnectionMode { get; set; } = new BaseDetail();
        public BaseDetail NozzleDiameter { get; set; } = new BaseDetail();
        public BaseDetail WaterCapacity { get; set; } = new BaseDetail();
    }
}
