/*
 * Holds the display texts of the unit-selection screen as static string properties with Chinese
 * defaults. The texts cover load settings, pump and hydraulic options, custom items, heat
 * recovery, drawings, notes and report options. Each setter stores the raw value and raises this
 * class's own StaticPropertyChanged with the property name, so listeners on the other resource
 * classes are not told of changes made here. Getters differ in how they shape the stored text:
 * some return it unchanged, many append a full-width colon, and a few return an empty string when
 * the field holds null.
 */
using System;

namespace AirCooledProductSelectSystem.Models.Internationalization
{
    /// <summary>
    /// 机组选择界面的资源
    /// </summary>
    public class MachineFromResource
    {
        /// <summary>
        /// This event is separate from the one in LoginFromResource, so a listener must subscribe
        /// here to learn of changes to this screen's texts. The sender it receives is always null.
        /// </summary>
        public static event EventHandler<System.ComponentModel.PropertyChangedEventArgs> StaticPropertyChanged;
        public static void RegisterPropertyChanged(string PropertyName)
        {
            // Raises the event only if a handler is attached. The name string is not validated, so
            // a call with a name that no property has still reaches every handler.
            StaticPropertyChanged?.Invoke(null, new System.ComponentModel.PropertyChangedEventArgs(PropertyName));
        }
        /// <summary>
        /// Stored without the trailing colon, which the getter adds.
        /// </summary>
        private static string _F_Record = "我的记录";
        public static string F_Record
        {
            get
            {
                // Appends a full-width colon on every read, so the default reads back as 我的记录：. An
                // assigned value gets the colon added here as well. A null value reads back as the
                // colon alone, because concatenating null with a string yields just that string.
                return _F_Record + "：";
            }
            set
            {
                // Stores the bare text and notifies. The event carries only the name, so listeners
                // must call the getter again and receive the colon-suffixed form.
                _F_Record = value;
                RegisterPropertyChanged("F_Record");
            }
        }
        
        private static string _F_LoadSetting = "负荷设置";
        public static string F_LoadSetting
        {
            get
            {
                // Returned unchanged, so this heading and the others without a suffix read back
                // exactly as assigned, null included.
                return _F_LoadSetting;
            }
            set
            {
                _F_LoadSetting = value;
                RegisterPropertyChanged("F_LoadSetting");
            }
        }
        private static string _F_LoadIncrements = "负荷增量";
        public static string F_LoadIncrements
        {
            get
            {
                return _F_LoadIncrements;
            }
            set
            {
                // The new text is already in place when StaticPropertyChanged fires, so a handler
                // that reads F_LoadIncrements sees the updated value.
                _F_LoadIncrements = value;
                RegisterPropertyChanged("F_LoadIncrements");
            }
        }
        private static string _F_PartLoadPoints = "负荷点数";
        public static string F_PartLoadPoints
        {
            get
            {
                return _F_PartLoadPoints;
            }
            set
            {
                _F_PartLoadPoints = value;
                RegisterPropertyChanged("F_PartLoadPoints");
            }
        }
        private static string _F_LoadBrineLeavingTemp = "出水温度";
        public static string F_LoadBrineLeavingTemp
        {
            get
            {
                return _F_LoadBrineLeavingTemp;
            }
            set
            {
                _F_LoadBrineLeavingTemp = value;
                RegisterPropertyChanged("F_LoadBrineLeavingTemp");
            }
        }
        private static string _F_BrineFlowRate = "体积流量";
        public static string F_BrineFlowRate
        {
            get
            {
                return _F_BrineFlowRate;
            }
            set
            {
                _F_BrineFlowRate = value;
                // The event arguments hold only the name, not the value, so listeners have to read
                // the value back through the getter.
                RegisterPropertyChanged("F_BrineFlowRate");
            }
        }
        private static string _F_Constant = "恒定";
        public static string F_Constant
        {
            get
            {
                return _F_Constant;
            }
            set
            {
                _F_Constant = value;
                RegisterPropertyChanged("F_Constant");
            }
        }
        private static string _F_Specified = "指定";
        public static string F_Specified
        {
            get
            {
                return _F_Specified;
            }
            set
            {
                _F_Specified = value;
                RegisterPropertyChanged("F_Specified");
            }
        }
        /// <summary>
        /// Returned unchanged; no unit or colon is added to this text here.
        /// </summary>
        private static string _F_AmbientdrybulbTemperature = "环境温度";
        public static string F_AmbientdrybulbTemperature
        {
            get
            {
                return _F_AmbientdrybulbTemperature;
            }
            set
            {
                _F_AmbientdrybulbTemperature = value;
                RegisterPropertyChanged("F_AmbientdrybulbTemperature");
            }
        }
        private static string _F_ReductionTurnDown = "下降到指定温度和负荷";
        public static string F_ReductionTurnDown
        {
            get
            {
                return _F_ReductionTurnDown;
            }
            set
            {
                _F_ReductionTurnDown = value;
                RegisterPropertyChanged("F_ReductionTurnDown");
            }
        }
        private static string _F_Lift = "扬程";
        public static string F_Lift
        {
            get
            {
                // A colon is appended on each read, while the three head options further down
                // return their text bare. The two groups differ only in their getters, not in how
                // their fields are stored.
                return _F_Lift + "：";
            }
            set
            {
                _F_Lift = value;
                RegisterPropertyChanged("F_Lift");
            }
        }
        private static string _F_NumberofPumps = "泵数量";
        public static string F_NumberofPumps
        {
            get
            {
                return _F_NumberofPumps + "：";
            }
            set
            {
                _F_NumberofPumps = value;
                RegisterPropertyChanged("F_NumberofPumps");
            }
        }
        /// <summary>
        /// Each pump-related label in this run appends the colon in its getter, so the stored
        /// default never contains one.
        /// </summary>
        private static string _F_PumpType = "泵类型";
        public static string F_PumpType
        {
            get
            {
                return _F_PumpType + "：";
            }
            set
            {
                _F_PumpType = value;
                RegisterPropertyChanged("F_PumpType");
            }
        }
        private static string _F_ExternalLift = "机外余压";
        public static string F_ExternalLift
        {
            get
            {
                return _F_ExternalLift + "：";
            }
            set
            {
                _F_ExternalLift = value;
                RegisterPropertyChanged("F_ExternalLift");
            }
        }
        private static string _F_PumpPower = "水泵功率";
        public static string F_PumpPower
        {
            get
            {
                return _F_PumpPower + "：";
            }
            set
            {
                _F_PumpPower = value;
                RegisterPropertyChanged("F_PumpPower");
            }
        }
        private static string _F_SizeOfInletOutletPipes = "进出水管尺寸";
        public static string F_SizeOfInletOutletPipes
        {
            get
            {
                return _F_SizeOfInletOutletPipes + "：";
            }
            set
            {
                _F_SizeOfInletOutletPipes = value;
                RegisterPropertyChanged("F_SizeOfInletOutletPipes");
            }
        }
        private static string _F_PowerSupplyType = "电源类型";
        public static string F_PowerSupplyType
        {
            get
            {
                // The colon is concatenated, not formatted, so a placeholder inside an assigned
                // text is never filled here.
                return _F_PowerSupplyType + "：";
            }
            set
            {
                _F_PowerSupplyType = value;
                RegisterPropertyChanged("F_PowerSupplyType");
            }
        }
        private static string _F_StandardHead = "标准扬程";
        public static string F_StandardHead
        {
            get
            {
                // No colon here, unlike F_Lift, so an assigned value reads back exactly as stored.
                return _F_StandardHead;
            }
            set
            {
                _F_StandardHead = value;
                RegisterPropertyChanged("F_StandardHead");
            }
        }
        private static string _F_HighLift = "高扬程";
        public static string F_HighLift
        {
            get
            {
                return _F_HighLift;
            }
            set
            {
                _F_HighLift = value;
                RegisterPropertyChanged("F_HighLift");
            }
        }
        /// <summary>
        /// The last of the three head-option texts. Like the other two, it gets no colon and no
        /// null handling.
        /// </summary>
        private static string _F_SuperHighHead = "超高扬程";
        public static string F_SuperHighHead
        {
            get
            {
                return _F_SuperHighHead;
            }
            set
            {
                _F_SuperHighHead = value;
                RegisterPropertyChanged("F_SuperHighHead");
            }
        }
        private static string _F_CurveofExternalLift = "机外余压曲线";
        public static string F_CurveofExternalLift
        {
            get
            {
                return _F_CurveofExternalLift;
            }
            set
            {
                _F_CurveofExternalLift = value;
                RegisterPropertyChanged("F_CurveofExternalLift");
            }
        }
        private static string _F_CurveofLift = "扬程曲线";
        public static string F_CurveofLift
        {
            get
            {
                return _F_CurveofLift;
            }
            set
            {
                _F_CurveofLift = value;
                RegisterPropertyChanged("F_CurveofLift");
            }
        }
        private static string _F_Customitems = "定制项";
        public static string F_Customitems
        {
            get
            {
                // A bare heading, while the custom-item labels listed after it each append a
                // colon.
                return _F_Customitems;
            }
            set
            {
                _F_Customitems = value;
                RegisterPropertyChanged("F_Customitems");
            }
        }
        private static string _F_CommunicationProtocolSelection = "BMS协议选择";
        public static string F_CommunicationProtocolSelection
        {
            get
            {
                // The stored text mixes a Latin abbreviation with Chinese, and the colon is added
                // after the whole string.
                return _F_CommunicationProtocolSelection + "：";
            }
            set
            {
                _F_CommunicationProtocolSelection = value;
                RegisterPropertyChanged("F_CommunicationProtocolSelection");
            }
        }
        private static string _F_AnticorrosiveSelection = "防腐选择";
        public static string F_AnticorrosiveSelection
        {
            get
            {
                return _F_AnticorrosiveSelection + "：";
            }
            set
            {
                _F_AnticorrosiveSelection = value;
                RegisterPropertyChanged("F_AnticorrosiveSelection");
            }
        }
        private static string _F_InsulationThickness = "保温棉厚度";
        public static string F_InsulationThickness
        {
            get
            {
                return _F_InsulationThickness + "：";
            }
            set
            {
                _F_InsulationThickness = value;
                RegisterPropertyChanged("F_InsulationThickness");
            }
        }
        private static string _F_Screen = "显示屏";
        public static string F_Screen
        {
            get
            {
                return _F_Screen + "：";
            }
            set
            {
                _F_Screen = value;
                RegisterPropertyChanged("F_Screen");
            }
        }
        private static string _F_WaterBoxPressure = "水侧承压";
        public static string F_WaterBoxPressure
        {
            get
            {
                return _F_WaterBoxPressure + "：";
            }
            set
            {
                _F_WaterBoxPressure = value;
                RegisterPropertyChanged("F_WaterBoxPressure");
            }
        }
        private static string _F_CondenserProtectionGrid = "冷凝器保护格栅";
        public static string F_CondenserProtectionGrid
        {
            get
            {
                return _F_CondenserProtectionGrid + "：";
            }
            set
            {
                _F_CondenserProtectionGrid = value;
                RegisterPropertyChanged("F_CondenserProtectionGrid");
            }
        }
        private static string _F_FluidSwitch = "水流开关";
        public static string F_FluidSwitch
        {
            get
            {
                return _F_FluidSwitch + "：";
            }
            set
            {
                _F_FluidSwitch = value;
                RegisterPropertyChanged("F_FluidSwitch");
            }
        }
        private static string _F_SpringIsolator = "弹簧减振器";
        public static string F_SpringIsolator
        {
            get
            {
                return _F_SpringIsolator + "：";
            }
            set
            {
                _F_SpringIsolator = value;
                RegisterPropertyChanged("F_SpringIsolator");
            }
        }
        private static string _F_SoundproofBox = "隔音箱";
        public static string F_SoundproofBox
        {
            get
            {
                return _F_SoundproofBox + "：";
            }
            set
            {
                _F_SoundproofBox = value;
                // The literal is what a binding compares with its property path, so it must stay
                // identical to this property's name, F_SoundproofBox.
                RegisterPropertyChanged("F_SoundproofBox");
            }
        }
        private static string _F_HeatRecovery = "热回收";
        public static string F_HeatRecovery
        {
            get
            {
                // Returned without a colon, unlike the heat-recovery detail labels that follow,
                // which all append one.
                return _F_HeatRecovery;
            }
            set
            {
                _F_HeatRecovery = value;
                RegisterPropertyChanged("F_HeatRecovery");
            }
        }
        private static string _F_TypeOfHeatExchange = "换热器类型";
        public static string F_TypeOfHeatExchange
        {
            get
            {
                return _F_TypeOfHeatExchange + "：";
            }
            set
            {
                _F_TypeOfHeatExchange = value;
                RegisterPropertyChanged("F_TypeOfHeatExchange");
            }
        }
        private static string _F_FluidPressureDrop = "水侧压降";
        public static string F_FluidPressureDrop
        {
            get
            {
                return _F_FluidPressureDrop + "：";
            }
            set
            {
                _F_FluidPressureDrop = value;
                RegisterPropertyChanged("F_FluidPressureDrop");
            }
        }
        private static string _F_Connection = "水管连接方式";
        public static string F_Connection
        {
            get
            {
                return _F_Connection + "：";
            }
            set
            {
                _F_Connection = value;
                RegisterPropertyChanged("F_Connection");
            }
        }
        private static string _F_discharge = "水流量";
        public static string F_discharge
        {
            get
            {
                // Suffixed with a colon like its neighbours, so a value assigned with its own
                // colon would read back with two.
                return _F_discharge + "：";
            }
            set
            {
                _F_discharge = value;
                RegisterPropertyChanged("F_discharge");
            }
        }
        private static string _F_ConnectionSize = "接管管径";
        public static string F_ConnectionSize
        {
            get
            {
                return _F_ConnectionSize + "：";
            }
            set
            {
                _F_ConnectionSize = value;
                RegisterPropertyChanged("F_ConnectionSize");
            }
        }
        private static string _F_CapacityofHeatRecovery = "热回收量";
        public static string F_CapacityofHeatRecovery
        {
            get
            {
                return _F_CapacityofHeatRecovery + "：";
            }
            set
            {
                _F_CapacityofHeatRecovery = value;
                RegisterPropertyChanged("F_CapacityofHeatRecovery");
            }
        }
        private static string _F_Sound = "噪声声压数据";
        public static string F_Sound
        {
            get
            {
                // The ?? operator turns a null field into an empty string, so this getter never
                // returns null. An assigned empty string and an assigned null both read back as
                // the empty string.
                return (_F_Sound) ?? "";
            }
            set
            {
                _F_Sound = value;
                RegisterPropertyChanged("F_Sound");
            }
        }
        private static string _F_ChillerOutlineDrawing = "机组外形图";
        public static string F_ChillerOutlineDrawing
        {
            get
            {
                // Same null-to-empty rule as F_Sound. After a null assignment the field itself
                // still holds null; only the value returned on read is replaced.
                return (_F_ChillerOutlineDrawing)??"";
            }
            set
            {
                _F_ChillerOutlineDrawing = value;
                RegisterPropertyChanged("F_ChillerOutlineDrawing");
            }
        }
        private static string _F_ChillerFoundationDrawing = "机组地基图";
        public static string F_ChillerFoundationDrawing
        {
            get
            {
                // The third drawing text using ?? instead of a colon, so an empty string stands in
                // for null on read.
                return (_F_ChillerFoundationDrawing)??"";
            }
            set
            {
                _F_ChillerFoundationDrawing = value;
                RegisterPropertyChanged("F_ChillerFoundationDrawing");
            }
        }
        private static string _F_Notes = "注";
        public static string F_Notes
        {
            get
            {
                // The only note text with a colon; the numbered notes below are returned without
                // one.
                return _F_Notes + "：";
            }
            set
            {
                _F_Notes = value;
                RegisterPropertyChanged("F_Notes");
            }
        }
        /// <summary>
        /// The number is part of the stored string itself, so an assigned replacement carries only
        /// the numbering its own text contains.
        /// </summary>
        private static string _F_ShockAbsorberModelNote1 = "1、弹簧减震器为选配";
        public static string F_ShockAbsorberModelNote1
        {
            get
            {
                return (_F_ShockAbsorberModelNote1)??"";
            }
            set
            {
                _F_ShockAbsorberModelNote1 = value;
                RegisterPropertyChanged("F_ShockAbsorberModelNote1");
            }
        }
        /// <summary>
        /// Kept as one single-line string, so any line breaks in a replacement must be part of the
        /// assigned value.
        /// </summary>
        private static string _F_ShockAbsorberModelNote2 = "2、弹簧减震器型号中的数值，代表可承受的重量，单位：kg，例如：MHD-1050中的1050代表1050kg";
        public static string F_ShockAbsorberModelNote2
        {
            get
            {
                return (_F_ShockAbsorberModelNote2)??"";
            }
            set
            {
                _F_ShockAbsorberModelNote2 = value;
                RegisterPropertyChanged("F_ShockAbsorberModelNote2");
            }
        }


        /// <summary>
        /// This heading and the report options after it return their text without a colon or null
        /// handling, so a null assignment reads back as null.
        /// </summary>
        private static string _F_ReportSetting = "报告选项";
        public static string F_ReportSetting
        {
            get
            {
                return _F_ReportSetting;
            }
            set
            {
                _F_ReportSetting = value;
                RegisterPropertyChanged("F_ReportSetting");
            }
        }

        private static string _F_AcousticData = "噪声数据";
        public static string F_AcousticData
        {
            get
            {
                return _F_AcousticData;
            }
            set
            {
                _F_AcousticData = value;
                RegisterPropertyChanged("F_AcousticData");
            }
        }


        private static string _F_ReportContents = "报告内容";
        public static string F_ReportContents
        {
            get
            {
                return _F_ReportContents;
            }
            set
            {
                _F_ReportContents = value;
                RegisterPropertyChanged("F_ReportContents");
            }
        }

        private static string _F_ReportModel = "报告类型";
        public static string F_ReportModel
        {
            get
            {
                return _F_ReportModel;
            }
            set
            {
                _F_ReportModel = value;
                RegisterPropertyChanged("F_ReportModel");
            }
        }

        /// <summary>
        /// Each report type is a separate property with its own notification, so changing one does
        /// not refresh the other.
        /// </summary>
        private static string _F_ProjectReport = "工程报告";
        public static string F_ProjectReport
        {
            get
            {
                return _F_ProjectReport;
            }
            set
            {
                _F_ProjectReport = value;
                RegisterPropertyChanged("F_ProjectReport");
            }
        }

        private static string _F_SelectionReport = "选型报告";
        public static string F_SelectionReport
        {
            get
            {
                return _F_SelectionReport;
            }
            set
            {
                _F_SelectionReport= value;
                RegisterPropertyChanged("F_SelectionReport");
            }
        }

        private static string _F_ReportFormat = "报告格式";
        public static string F_ReportFormat
        {
            get
            {
                return _F_ReportFormat;
            }
            set
            {
                _F_ReportFormat = value;
                // Every setter names its own property here, so renaming a property also means
                // changing its literal.
                RegisterPropertyChanged("F_ReportFormat");
            }
        }
    }
}
