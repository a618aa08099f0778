/*
 * Builds the data for a water pressure-drop curve chart of a selected unit: axis captions that
 * follow the active engineering units, and per-module point series converted from the stored flow
 * and pressure-drop values. DataPointsDic reads selectionUnitDetail and SeleSystemFlag from the
 * base MachineViewBase on each read and rewrites its cached dictionary, so the curve data must be
 * in place before the chart reads it.
 */
using AirCooledProductSelectSystem.Utility;
using ALRITRA.Dtos;
using ALRITRA.ValueObjects;
using System.Collections.Generic;
using System.Linq;

namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    public class WaterResistanceCurve : MachineViewBase
    {
        private string _WaterResistanceCurveAxesXLabel = "Flow Rate(L/S)";
        private string _WaterResistanceCurveAxesYLabel = "Brine Pressure Drop(KPa)";
        /// <summary>
        /// Cache reused across reads of DataPointsDic; entries are overwritten per module and never
        /// removed, so a module whose curve list is null keeps the series from an earlier read.
        /// </summary>
        private Dictionary<ModuleFlag, List<DataSeries>> _DataPointsDic = new Dictionary<ModuleFlag, List<DataSeries>>();
        public Dictionary<ModuleFlag, string> ImagePathDic { get; set; } = new Dictionary<ModuleFlag, string>();

        public WaterResistanceCurve(UILanguage language, UnitConvert unitConvert) : base(language, unitConvert)
        {

        }

        public string WaterResistanceCurveAxesXLabel
        {
            get
            {
                string temp = "L/s";
                // The unit index is used only when it is below the length of the Units array;
                // otherwise the caption falls back to L/s. For example, with index 1 and two unit
                // names, the second name is shown.
                if (VolumeFlowrateValueObject.Units.Length > EngineeringUnit.VolumeFlowRate)
                {
                    temp = VolumeFlowrateValueObject.Units[EngineeringUnit.VolumeFlowRate];
                }
                // The getter rebuilds the caption on every read, so a value stored through the
                // setter is replaced the next time the caption is read.
                _WaterResistanceCurveAxesXLabel = $"Flow Rate({temp})";
                return _WaterResistanceCurveAxesXLabel;
            }
            set
            {
                _WaterResistanceCurveAxesXLabel = value;
            }
        }

        public string WaterResistanceCurveAxesYLabel
        {
            get
            {
                string temp = "kPa";
                // Same rule as the X caption, falling back to kPa when the pressure-drop unit
                // index is out of range.
                if (WaterPressureDropValueObject.Units.Length > EngineeringUnit.WaterPressureDrop)
                {
                    temp = WaterPressureDropValueObject.Units[EngineeringUnit.WaterPressureDrop];
                }
                _WaterResistanceCurveAxesYLabel = $"Brine Pressure Drop({temp})";
                return _WaterResistanceCurveAxesYLabel;
            }
            set
            {
                _WaterResistanceCurveAxesYLabel = value;
            }
        }

        public Dictionary<ModuleFlag, List<DataSeries>> DataPointsDic
        {
            get
            {
                if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnitDetail.MachineWaterCurves != null)
                    {
                        #region 标准制冷/热泵机组

                        // Stored flows are converted from m3/h and pressure drops from kPa into
                        // the active units. The final sort decides the order: descending pressure
                        // drop, then ascending flow, with the stable sort keeping the flow order
                        // for exact ties. With no conversion, (10, 20) and (20, 50) come out as
                        // (20, 50) then (10, 20). The double cast on YValue throws
                        // InvalidOperationException if the conversion returns null.
                        List<DataSeries> dataPoints = (from m in selectionUnitDetail.MachineWaterCurves orderby m.WaterFlow select new DataSeries() { XValue = _unitConvert.VolumeFlowrateCastTo(m.WaterFlow, "m3/h", EngineeringUnit.VolumeFlowRate)?.Value, YValue = (double)_unitConvert.WaterPressureDropCastTo(m.WaterPressureDrop, "kPa", EngineeringUnit.WaterPressureDrop)?.Value }).OrderByDescending(m => m.YValue).ThenBy(m => m.XValue).ToList();

                        // Replaces the Module1 entry if present and otherwise adds it, which has
                        // the same effect as assigning through the indexer.
                        if (_DataPointsDic.Keys.Contains(ModuleFlag.Module1))
                        {
                            _DataPointsDic[ModuleFlag.Module1] = dataPoints;
                        }
                        else
                        {
                            _DataPointsDic.Add(ModuleFlag.Module1, dataPoints);
                        }

                        #endregion
                    }
                }
                else
                {
                    // In any system other than the general one, curve list A fills Module1 and
                    // list B fills Module2, each only when its list is not null.
                    if (selectionUnitDetail.MachineWaterCurvesA != null)
                    {
                        #region 双工况 1模块系统

                        List<DataSeries> dataPoints = (from m in selectionUnitDetail.MachineWaterCurvesA orderby m.WaterFlow select new DataSeries() { XValue = _unitConvert.VolumeFlowrateCastTo(m.WaterFlow, "m3/h", EngineeringUnit.VolumeFlowRate)?.Value, YValue = (double)_unitConvert.WaterPressureDropCastTo(m.WaterPressureDrop, "kPa", EngineeringUnit.WaterPressureDrop)?.Value }).OrderByDescending(m => m.YValue).ThenBy(m => m.XValue).ToList();

                        if (_DataPointsDic.Keys.Contains(ModuleFlag.Module1))
                        {
                            _DataPointsDic[ModuleFlag.Module1] = dataPoints;
                        }
                        else
                        {
                            _DataPointsDic.Add(ModuleFlag.Module1, dataPoints);
                        }

                        #endregion
                    }
                    if (selectionUnitDetail.MachineWaterCurvesB != null)
                    {
                        #region 双工况 2模块系统

                        List<DataSeries> dataPoints1 = (from m in selectionUnitDetail.MachineWaterCurvesB orderby m.WaterFlow select new DataSeries() { XValue = _unitConvert.VolumeFlowrateCastTo(m.WaterFlow, "m3/h", EngineeringUnit.VolumeFlowRate)?.Value, YValue = (double)_unitConvert.WaterPressureDropCastTo(m.WaterPressureDrop, "kPa", EngineeringUnit.WaterPressureDrop)?.Value }).OrderByDescending(m => m.YValue).ThenBy(m => m.XValue).ToList();

                        if (_DataPointsDic.Keys.Contains(ModuleFlag.Module2))
                        {
                            _DataPointsDic[ModuleFlag.Module2] = dataPoints1;
                        }
                        else
                        {
                            _DataPointsDic.Add(ModuleFlag.Module2, dataPoints1);
                        }

                        #endregion
                    }
                }


                // Returns the same dictionary instance on every read, so callers holding an
                // earlier reference also see the new lists.
                return _DataPointsDic;
            }
        }
    }
}
