/*
 * Fills and saves the water-resistance and hydraulic-module charts for the current machine
 * selection, working from CurrMachineParametersInfo.machineViewResult. InitWaterResistanceCurve
 * chooses one chart for a general system or two charts for a double-play system, then sets their
 * data series, axis labels, axis ranges and visibilities. The save methods render those charts to
 * image files and record each path back into the result object, keyed by module. The Loaded
 * commands store the user controls that the save methods draw from, so saving does nothing until
 * those controls have loaded. GetHydraulicModule resolves the sub-info for CurrHydraulicModule and
 * updates lift weights; InitHydraulicChartLabel, InitHydraulicModuleCmb and SetChartAxisXYMaxMin
 * then bind that sub-info to machineHydraulicModule.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.Models.Project.BindModels;
using AirCooledProductSelectSystem.Models.Project.MachineView;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using AirCooledProductSelectSystem.Views.Detaileds;
using ALRITRA.Dtos;
using ALRITRA.ValueObjects;
using Microsoft.Practices.Prism.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Visifire.Charts;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 性能参数
    /// </summary>
    public partial class ConditionalSelection : NotificationObject
    {
        /// <summary>
        ///  初始化水阻曲线图
        /// </summary>
        private void InitWaterResistanceCurve()
        {
            // With no selection or no view result it returns at once, so series, labels and
            // visibilities keep whatever values they already had.
            if (CurrMachineParametersInfo == null || CurrMachineParametersInfo.machineViewResult == null)
            {
                return;
            }
            WaterResistanceCurve water = CurrMachineParametersInfo.machineViewResult.WaterResistanceCurve;
            WaterResistanceCurveAxesXLabel = water.WaterResistanceCurveAxesXLabel;
            WaterResistanceCurveAxesYLabel = water.WaterResistanceCurveAxesYLabel;
            // Only the general and double-play flags are handled. For any other flag only the two
            // axis labels above change.
            if (SeleSystemFlag.GeneralSystem == water.SeleSystemFlag)
            {
                // The null test is on MachineWaterCurves, but the points are read from
                // DataPointsDic. If the Module1 key is missing, WaterResistanceDataSeries keeps
                // its earlier value.
                if (CurrMachineParametersInfo.selectionUnitDetail.MachineWaterCurves != null)
                {
                    if (water.DataPointsDic.ContainsKey(ModuleFlag.Module1))
                    {
                        // Each source point becomes a Visifire DataPoint carrying only its X and Y
                        // values.
                        System.Collections.Generic.List<MachineView.DataSeries> ds = water.DataPointsDic[ModuleFlag.Module1];
                        WaterResistanceDataSeries = new DataPointCollection(ds.Select(m => new DataPoint() { XValue = m.XValue, YValue = m.YValue }));
                    }
                }
                // The axis range is computed from whatever series is current, which may be one
                // left over from an earlier selection if nothing was replaced above.
                SetWaterResistanceCurveChartAxisXYMaxMin(WaterResistanceDataSeries);
                WaterResistanceGeneralSystemVisibility = System.Windows.Visibility.Visible;
                WaterResistanceDoublePlaySystemVisibility = System.Windows.Visibility.Collapsed;
                return;
            }
            // In a double-play system, Module1 points go to the first chart and Module2 points to
            // the second. Each chart gets its own series and its own axis setter.
            if (SeleSystemFlag.DoublePlaySystem == water.SeleSystemFlag)
            {
                WaterResistanceGeneralSystemVisibility = System.Windows.Visibility.Collapsed;
                WaterResistanceDoublePlaySystemVisibility = System.Windows.Visibility.Visible;
                if (CurrMachineParametersInfo.selectionUnitDetail.MachineWaterCurvesA != null)
                {
                    if (water.DataPointsDic.ContainsKey(ModuleFlag.Module1))
                    {
                        List<MachineView.DataSeries> ds = water.DataPointsDic[ModuleFlag.Module1];
                        WaterResistanceDataSeries = new DataPointCollection(ds.Select(m => new DataPoint() { XValue = m.XValue, YValue = m.YValue }));
                    }
                }
                SetWaterResistanceCurveChartAxisXYMaxMin(WaterResistanceDataSeries);

                // The second chart reuses the same axis labels as the first.
                WaterResistanceCurve2AxesXLabel = water.WaterResistanceCurveAxesXLabel;
                WaterResistanceCurve2AxesYLabel = water.WaterResistanceCurveAxesYLabel;
                // Chart B is filled independently of chart A, so one chart can update while the
                // other keeps its old series.
                if (CurrMachineParametersInfo.selectionUnitDetail.MachineWaterCurvesB != null)
                {
                    if (water.DataPointsDic.ContainsKey(ModuleFlag.Module2))
                    {
                        System.Collections.Generic.List<MachineView.DataSeries> ds = water.DataPointsDic[ModuleFlag.Module2];
                        WaterResistance2DataSeries = new DataPointCollection(ds.Select(m => new DataPoint() { XValue = m.XValue, YValue = m.YValue }));
                    }
                }
                SetWaterResistanceCurveChartAxis2XYMaxMin(WaterResistance2DataSeries);
                WaterResistanceGeneralSystemVisibility = System.Windows.Visibility.Collapsed;
                WaterResistanceDoublePlaySystemVisibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        ///     保存水阻曲线的
        /// </summary>
        public void SaveWaterResistanceCurveImage()
        {
            // This does nothing until LoadedCommandWaterResistanceCurve has stored the control.
            if (_WaterResistanceCurveUserControl != null)
            {
                if (CurrMachineParametersInfo == null || CurrMachineParametersInfo.machineViewResult == null)
                {
                    return;
                }
                WaterResistanceCurve water = CurrMachineParametersInfo.machineViewResult.WaterResistanceCurve;
                if (SeleSystemFlag.GeneralSystem == water.SeleSystemFlag)
                {
                    // A general system saves one PNG through SaveImageByControl, using file index
                    // 0.
                    string path = GetSaveCurvePngPath("WRC", string.Format("WaterResistanceCurve{0}", 0));
                    if (CreateImage.SaveImageByControl(_WaterResistanceCurveUserControl._WaterResistanceCurvechart, path))
                    {
                        // A path is recorded only when the save reports success. An existing entry
                        // is overwritten, so repeated saves keep one path per module.
                        if (water.ImagePathDic.ContainsKey(ModuleFlag.Module1))
                        {
                            water.ImagePathDic[ModuleFlag.Module1] = path;
                        }
                        else
                        {
                            water.ImagePathDic.Add(ModuleFlag.Module1, path);
                        }
                    }
                }
                else if (SeleSystemFlag.DoublePlaySystem == water.SeleSystemFlag)
                {
                    // A double-play system saves two JPG files through SaveImageByChart, with
                    // index 0 for chart 1 and index 1 for chart 2.
                    string path = GetSaveCurveJpgPath("WRC", string.Format("WaterResistanceCurve{0}", 0));
                    if (CreateImage.SaveImageByChart(_WaterResistanceCurveUserControl._WaterResistanceCurvechart1, path))
                    {
                        if (water.ImagePathDic.ContainsKey(ModuleFlag.Module1))
                        {
                            water.ImagePathDic[ModuleFlag.Module1] = path;
                        }
                        else
                        {
                            water.ImagePathDic.Add(ModuleFlag.Module1, path);
                        }
                    }
                    // The second image is attempted even if the first one failed, and it is
                    // recorded under Module2.
                    path = GetSaveCurveJpgPath("WRC", string.Format("WaterResistanceCurve{0}", 1));
                    if (CreateImage.SaveImageByChart(_WaterResistanceCurveUserControl._WaterResistanceCurvechart2, path))
                    {
                        if (water.ImagePathDic.ContainsKey(ModuleFlag.Module2))
                        {
                            water.ImagePathDic[ModuleFlag.Module2] = path;
                        }
                        else
                        {
                            water.ImagePathDic.Add(ModuleFlag.Module2, path);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each read of this property builds a new DelegateCommand, and the command argument is
        /// ignored.
        /// </summary>
        public ICommand WaterResistanceSaveCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((ExCommandParameter arg) =>
                {
                    SaveWaterResistanceCurveImage();
                });
            }
        }
        public ICommand LoadedCommandWaterResistanceCurve
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((ExCommandParameter arg) =>
                {
                    // The as cast gives null when the sender is some other type, and later save
                    // calls then skip their work.
                    _WaterResistanceCurveUserControl = arg.Sender as WaterResistanceCurveUserControl;

                });
            }
        }
        public ICommand LoadedCommandWaterModel
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((ExCommandParameter arg) =>
                {
                    // This stores the chart host used by SaveWaterModelCurveImage; if the sender
                    // is not a WaterModelControl, the field becomes null.
                    _WaterModelUserControl = arg.Sender as WaterModelControl;
                });
            }
        }

        /// <summary>
        ///     保存水力模块曲线（机外静压、扬程）：逐个模块画出后存图，供报告插入
        /// </summary>
        public void SaveWaterModelCurveImage()
        {
            // The null-conditional chain folds a missing selection or view result into the early
            // return below, as does a hidden water model.
            WaterModelInfo waterModelInfo = CurrMachineParametersInfo?.machineViewResult?.WaterModelInfo;
            if (_WaterModelUserControl == null || waterModelInfo == null || !waterModelInfo.IsWaterModelVisibility)
            {
                return;
            }
            // CurrHydraulicModule is set to each module key in turn before that module's charts
            // are captured. The value saved here is restored after the loop.
            ModuleFlag current = CurrHydraulicModule;
            foreach (var item in waterModelInfo.WaterModelSubInfoDic)
            {
                CurrHydraulicModule = item.Key;
                // File names use the numeric value of the module flag, e.g. OutsidePressure1 for a
                // flag whose value is 1. Each path is stored only if its save succeeds.
                string path = GetSaveCurvePngPath("WM", string.Format("OutsidePressure{0}", (int)item.Key));
                if (CreateImage.SaveImageByChart(_WaterModelUserControl._WaterModelChart, path))
                {
                    item.Value.OutsidePressureImagePath = path;
                }
                // The Lift image is taken from _LeftChart and stored in LeftImagePath; this image
                // does not depend on whether the previous one saved.
                path = GetSaveCurvePngPath("WM", string.Format("Lift{0}", (int)item.Key));
                if (CreateImage.SaveImageByChart(_WaterModelUserControl._LeftChart, path))
                {
                    item.Value.LeftImagePath = path;
                }
            }
            CurrHydraulicModule = current;
        }
        #region  模块1与模块2 复用内容
        /// <summary>
        /// The setter raises a change notice for the whole object, so bindings see a new instance
        /// only when this property is reassigned.
        /// </summary>
        public BindModels.UIMachineHydraulicModule machineHydraulicModule
        {
            get
            {
                return _machineHydraulicModule;
            }

            set
            {
                _machineHydraulicModule = value;
                RaisePropertyChanged("machineHydraulicModule");
            }
        }

        public System.Windows.Visibility HydraulicModuleDoublePlaySystemVisibility
        {
            get
            {
                return _HydraulicModuleDoublePlaySystemVisibility;
            }

            set
            {
                _HydraulicModuleDoublePlaySystemVisibility = value;
                RaisePropertyChanged("HydraulicModuleDoublePlaySystemVisibility");
            }
        }
        /// <summary>
        /// Needs machineHydraulicModule to be non-null whenever a sub-info is found, because its
        /// label properties are written directly.
        /// </summary>
        public void InitHydraulicChartLabel()
        {
            WaterModelSubInfo waterModelSubInfo = GetHydraulicModule();
            if (waterModelSubInfo == null)
            {
                return;
            }
            machineHydraulicModule.OutsidePressureAxesXLabel = waterModelSubInfo.OutsidePressureAxesXLabel;
            machineHydraulicModule.OutsidePressureAxesYLabel = waterModelSubInfo.OutsidePressureAxesYLabel;
            machineHydraulicModule.WaterModelLiftAxesXLabel = waterModelSubInfo.WaterModelLiftAxesXLabel;
            machineHydraulicModule.WaterModelLiftAxesYLabel = waterModelSubInfo.WaterModelLiftAxesYLabel;
        }
        /// <summary>
        /// Returns the sub-info for CurrHydraulicModule. As a side effect it copies the matching
        /// pump weight or weights into DetaileCrewInfo, so every caller also refreshes those
        /// weights.
        /// </summary>
        private WaterModelSubInfo GetHydraulicModule()
        {
            MachineParametersInfo machineParameters = CurrMachineParametersInfo;
            if (machineParameters == null || machineParameters.machineViewResult == null)
            {
                return null;
            }
            WaterModelInfo waterModelInfo = machineParameters.machineViewResult.WaterModelInfo;
            if (waterModelInfo == null)
                return null;
            // Looks up the entry by CurrHydraulicModule, so that key must be present in
            // WaterModelSubInfoDic.
            WaterModelSubInfo currWaterMoel = waterModelInfo.WaterModelSubInfoDic[CurrHydraulicModule];
            // The system type is read here from the machine's BaseOsType, not from the
            // water-resistance flag. Double-play machines read separate A and B pump lists.
            if (machineParameters.selectionUnitDetail.Machine.BaseOsType == ALRITRA.Enums.SysType.DoublePlaySystem)
            {
                MachineWaterpowerDto machineWaterpowerDtoA;
                MachineWaterpowerDto machineWaterpowerDtoB;
                // When a lift is selected, the pump entry whose Type equals that key is used;
                // otherwise the first entry is used.
                if (currWaterMoel.liftKey.Data != null)
                {
                    machineWaterpowerDtoA = machineParameters.selectionUnitDetail.MachineWaterpowersA.Where(o => o.Type == currWaterMoel.liftKey.Data).FirstOrDefault();
                    machineWaterpowerDtoB = machineParameters.selectionUnitDetail.MachineWaterpowersB.Where(o => o.Type == currWaterMoel.liftKey.Data).FirstOrDefault();
                }
                else
                {
                    machineWaterpowerDtoA = machineParameters.selectionUnitDetail.MachineWaterpowersA.FirstOrDefault();
                    machineWaterpowerDtoB = machineParameters.selectionUnitDetail.MachineWaterpowersB.FirstOrDefault();
                }
                // Weight is read straight from each lookup result, so the lists must contain a
                // matching entry, or at least one entry when no key is set.
                machineParameters.machineViewResult.DetaileCrewInfo.MachineALiftWeight = machineWaterpowerDtoA.Weight;
                machineParameters.machineViewResult.DetaileCrewInfo.MachineBLiftWeight = machineWaterpowerDtoB.Weight;
            }
            else
            {
                MachineWaterpowerDto machineWaterpowerDto;
                if (currWaterMoel.liftKey.Data != null)
                {
                    machineWaterpowerDto = machineParameters.selectionUnitDetail.MachineWaterpowers.Where(o => o.Type == currWaterMoel.liftKey.Data).FirstOrDefault();
                }
                else
                {
                    machineWaterpowerDto = machineParameters.selectionUnitDetail.MachineWaterpowers.FirstOrDefault();
                }
                machineParameters.machineViewResult.DetaileCrewInfo.MachineLiftWeight = machineWaterpowerDto.Weight;
            }
            // Assigns the object to its own property; any effect comes only from that property's
            // setter.
            machineParameters.machineViewResult = machineParameters.machineViewResult;
            return currWaterMoel;
        }

        /// <summary>
        /// Each combo source is rebuilt from the sub-info, and its selection is the item whose Key
        /// matches the stored key; no match leaves the selection null.
        /// </summary>
        public void InitHydraulicModuleCmb()
        {
            WaterModelSubInfo waterModelSubInfo = GetHydraulicModule();
            if (waterModelSubInfo == null)
            {
                return;
            }
            machineHydraulicModule.liftListBoxSouce = new System.Collections.ObjectModel.ObservableCollection<KeyValues<string>>(waterModelSubInfo.liftData.Select(m => new KeyValues<string>() { Key = m.Key, Text = m.Text }));
            machineHydraulicModule.liftListBoxSouceSelectItem = machineHydraulicModule.liftListBoxSouce.Where(m => m.Key == waterModelSubInfo.liftKey.Data).FirstOrDefault();
            // Standard curve data for the selected lift is loaded between filling the lift list
            // and filling the pump lists.
            LoadWaterModelStandardDataSeries(waterModelSubInfo.liftKey.Data);

            machineHydraulicModule.NumberOfPumpsListBoxSouce = new System.Collections.ObjectModel.ObservableCollection<KeyValues<int>>(waterModelSubInfo.NumberOfPumpsData.Select(m => new KeyValues<int>() { Key = m.Key, Text = m.Text }));
            machineHydraulicModule.NumberOfPumpsListBoxSouceSelectItem = machineHydraulicModule.NumberOfPumpsListBoxSouce.Where(m => m.Key == waterModelSubInfo.NumberOfPumpsKey.Data).FirstOrDefault();

            machineHydraulicModule.PumpTypeListBoxSouce = new System.Collections.ObjectModel.ObservableCollection<KeyValues<string>>(waterModelSubInfo.PumpTypeData.Select(m => new KeyValues<string>() { Key = m.Key, Text = m.Text }));
            machineHydraulicModule.PumpTypeListBoxSouceSelectItem = machineHydraulicModule.PumpTypeListBoxSouce.Where(m => m.Key == waterModelSubInfo.PumpTypeKey.Data).FirstOrDefault();

            // Scalar fields are copied from each wrapper's Data value.
            machineHydraulicModule.WaterPipeSize = waterModelSubInfo.WaterPipeSize.Data;
            machineHydraulicModule.PowerInput = waterModelSubInfo.PowerInput.Data;
            machineHydraulicModule.ExternalResidualPressure = waterModelSubInfo.ExternalResidualPressure.Data;
            machineHydraulicModule.PumpPower = waterModelSubInfo.PumpPower.Data;
        }
        /// <summary>
        /// Axis rule: pad the data span by half its width on each side. Example with five X values
        /// from 10 to 30: rang is 10, so the axis runs from 0 to 40 with interval ceil(20/5) = 4.
        /// </summary>
        private void SetChartAxisXYMaxMin(DataPointCollection WaterModelSeries, DataPointCollection LiftSeries)
        {
            if (WaterModelSeries != null && WaterModelSeries.Count > 0)
            {
                // X values are turned to decimal by parsing their string form, while Y values are
                // cast directly.
                decimal max = UIData.NumberOpt.ParseDecimal(WaterModelSeries.Select(m => decimal.Parse(((object)m.XValue).ToString())).Max(), 2);
                decimal min = UIData.NumberOpt.ParseDecimal(WaterModelSeries.Select(m => decimal.Parse(((object)m.XValue).ToString())).Min(), 2);
                decimal rang = (max - min) / 2;
                int maxAxis = (int)Math.Ceiling(max + rang);
                // The minimum can go below zero: for X from 2 to 10, rang is 4 and minAxis is -2.
                int minAxis = (int)Math.Floor(min - rang);
                int interval = (int)Math.Ceiling((rang * 2) / WaterModelSeries.Count);
                // When all values are equal, rang is 0, so the interval falls back to 1. A zero
                // maximum becomes 1 so the axis keeps a nonzero top.
                machineHydraulicModule.OutsidePresXMaximum = maxAxis == 0 ? 1 : maxAxis;
                machineHydraulicModule.OutsidePresXMinimum = minAxis;
                machineHydraulicModule.OutsidePresXInterval = interval > 0 ? interval : 1;

                max = UIData.NumberOpt.ParseDecimal((decimal)WaterModelSeries.Select(m => m.YValue).Max(), 2);
                min = UIData.NumberOpt.ParseDecimal((decimal)WaterModelSeries.Select(m => m.YValue).Min(), 2);
                rang = (max - min) / 2;
                maxAxis = (int)Math.Ceiling(max + rang);
                minAxis = (int)Math.Floor(min - rang);
                interval = (int)Math.Ceiling((rang * 2) / WaterModelSeries.Count);
                machineHydraulicModule.OutsidePresYMaximum = maxAxis == 0 ? 1 : maxAxis;
                machineHydraulicModule.OutsidePresYMinimum = minAxis;
                machineHydraulicModule.OutsidePresYInterval = interval > 0 ? interval : 1;
            }
            else
            {
                // A null or empty series gives fixed axes of 0 to 100 with step 10.
                machineHydraulicModule.OutsidePresXMaximum = 100;
                machineHydraulicModule.OutsidePresXMinimum = 0;
                machineHydraulicModule.OutsidePresXInterval = 10;
                machineHydraulicModule.OutsidePresYMaximum = 100;
                machineHydraulicModule.OutsidePresYMinimum = 0;
                machineHydraulicModule.OutsidePresYInterval = 10;
            }
            // The lift chart follows the same padding and fallback rules, worked out separately
            // from the outside-pressure series.
            if (LiftSeries != null && LiftSeries.Count > 0)
            {
                decimal max = UIData.NumberOpt.ParseDecimal(LiftSeries.Select(m => decimal.Parse(((object)m.XValue).ToString())).Max(), 2);
                decimal min = UIData.NumberOpt.ParseDecimal(LiftSeries.Select(m => decimal.Parse(((object)m.XValue).ToString())).Min(), 2);
                decimal rang = (max - min) / 2;
                int maxAxis = (int)Math.Ceiling(max + rang);
                int minAxis = (int)Math.Floor(min - rang);
                int interval = (int)Math.Ceiling((rang * 2) / LiftSeries.Count);
                machineHydraulicModule.LiftXMaximum = maxAxis == 0 ? 1 : maxAxis;
                machineHydraulicModule.LiftXMinimum = minAxis;
                machineHydraulicModule.LiftXInterval = interval > 0 ? interval : 1;


                max = UIData.NumberOpt.ParseDecimal((decimal)LiftSeries.Select(m => m.YValue).Max(), 2);
                min = UIData.NumberOpt.ParseDecimal((decimal)LiftSeries.Select(m => m.YValue).Min(), 2);
                rang = (max - min) / 2;
                maxAxis = (int)Math.Ceiling(max + rang);
                minAxis = (int)Math.Floor(min - rang);
                interval = (int)Math.Ceiling((rang * 2) / LiftSeries.Count);
                machineHydraulicModule.LiftYMaximum = maxAxis == 0 ? 1 : maxAxis;
                machineHydraulicModule.LiftYMinimum = minAxis;
                machineHydraulicModule.LiftYInterval = interval > 0 ? interval : 1;
            }
            else
            {
                machineHydraulicModule.LiftXMaximum = 100;
                machineHydraulicModule.LiftXMinimum = 0;
                machineHydraulicModule.LiftXInterval = 10;
                machineHydraulicModule.LiftYMaximum = 100;
                machineHydraulicModule.LiftYMinimum = 0;
                machineHydraulicModule.LiftYInterval = 10;
            }
        }
        #endregion
    }
}
