/*
 * Handles the load-line records and the two water-resistance curve charts on the unit
 * condition-selection screen. The save command checks its inputs and removes any stored load line
 * with the same record name from the current machine's results. It then renders the load-line
 * chart to an image, stores the calculated data and refreshes the record list. The delete command
 * removes the selected record from both lists, then reloads the first remaining record or clears
 * the view. InitLoadLineAsync resets the defaults, fills in missing unit calculation results, and
 * builds the 100% load starting point before initialising increments or loading the selected
 * record. The chart needed for saving comes from the user control captured by
 * LoadedCommandLoadLine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.CustomControls;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using AirCooledProductSelectSystem.ViewModels;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 机组条件选型界面数据
    /// </summary>
    public partial class ConditionalSelection : NotificationObject
    {
        #region 负荷线数据

        /// <summary>
        /// 负荷线保存命令
        /// </summary>
        public System.Windows.Input.ICommand LoadLineSaveCommand
        {
            // Each read of this property builds a new DelegateCommand instance around the same
            // lambda.
            get
            {
                // The guards run in order, and any failing guard returns before anything is
                // changed. Only the missing name and the nothing-calculated cases show a message;
                // the others return silently.
                return new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>((ExCommandParameter arg) =>
                {
                    //如果未输入保存的名字
                    if (string.IsNullOrWhiteSpace(this.LoadLineMyRecordName))
                    {
                        ShowMsg.MessageTipInfo(_language.GetLangText("C_PleaseEnterSaveName"), this.CurrentWindow);
                        return;
                    }
                    //如果尚未计算
                    if (((IEnumerable<PLV>)this.EditLineDataSource).Where<PLV>((PLV m) => { return !m.CoolingCapacity.Equals("-"); }).Count() == 0)
                    {
                        // Reached when no row in EditLineDataSource has a cooling capacity other
                        // than "-". This includes an empty source.
                        ShowMsg.MessageTipInfo(_language.GetLangText("C_PleaseCalculateBeforeSaving"), this.CurrentWindow);
                        return;
                    }
                    /* 接口查询条件数据为空 */
                    if (this._loadLinecalcdata == null)
                    {
                        // Without the query data there is nothing to store, because
                        // _loadLinecalcdata itself is the object added to the list below.
                        return;
                    }

                    //如果已经存储
                    if (this.IsLoadLineCalcSave)
                    {
                        // IsLoadLineCalcSave is set to true after a successful save, so the same
                        // calculation is not stored twice.
                        return;
                    }

                    /* 项目机组数据不为空 */
                    if (this.CurrMachineParametersInfo == null || this.CurrMachineParametersInfo.machineViewResult == null)
                    {
                        // The saved record lives in machineViewResult.LoadLineDatas, so both
                        // levels must exist.
                        return;
                    }


                    //删除已经保存的结果
                    var loadLines = this.CurrMachineParametersInfo.machineViewResult.LoadLineDatas;


                    // Saving under an existing name overwrites it: the first entry with a matching
                    // RecordName is removed before the new one is added.
                    var currloadline = loadLines.FirstOrDefault(m => m.RecordName == this.LoadLineMyRecordName);

                    if (currloadline != null)
                    {
                        loadLines.Remove(currloadline);
                    }


                    //将当前记录项添加到记录显示列表
                    var customdataobj = new CustomData()
                    {
                        Text = this.LoadLineMyRecordName,
                        Key = this.LoadLineMyRecordName,
                    };

                    //将负荷线图保存成文件
                    String imagepath = GetSaveCurveJpgPath("LoadLine", this.LoadLineMyRecordName);
                    // The chart comes from _loadLineUserControl, which is assigned by
                    // LoadedCommandLoadLine, so the view must have loaded before a save.
                    var b = CreateImage.SaveImageByChart(this._loadLineUserControl._chart, imagepath);
                    if (!b)
                    {
                        // The save is attempted once more if the first call returns false. The
                        // code goes on whichever way the retry ends, and the path is recorded
                        // regardless.
                        b = CreateImage.SaveImageByChart(this._loadLineUserControl._chart, imagepath);
                    }
                    // The same _loadLinecalcdata instance is stamped with the image path and
                    // record name and then added. Later lookups by RecordName find it.
                    _loadLinecalcdata.ImagePath = imagepath;
                    _loadLinecalcdata.RecordName = this.LoadLineMyRecordName;


                    loadLines.Add(_loadLinecalcdata);
                    // Set only after the data is in the machine's list, which blocks a second save
                    // of the same calculation.
                    this.IsLoadLineCalcSave = true;

                    if (customdataobj != null)
                    {
                        // The list box gains an entry only when no item has this key. Overwriting
                        // an existing name leaves the list length unchanged.
                        if (this.LoadLineMyRecordListBoxSouce.FirstOrDefault(m => m.Key == customdataobj.Key) == null)
                        {
                            // A copy with the new item is assigned as a whole, so the bound source
                            // is replaced rather than mutated in place.
                            FreezableCollection<CustomData> clcProducts = new FreezableCollection<CustomData>(this.LoadLineMyRecordListBoxSouce.Select((CustomData m) => m));
                            clcProducts.Add(customdataobj);
                            this.LoadLineMyRecordListBoxSouce = clcProducts;
                        }
                        // The saved record becomes the selection, and its text is copied to the
                        // default text shown for the selection.
                        this.LoadLineMyRecordListBoxSouceSelectItem = customdataobj;
                        LoadLineMyRecordSelectItemDefaultText = this.LoadLineMyRecordListBoxSouceSelectItem.Text;
                    }
                    // Runs after LoadLineDatas has changed, whether or not the list box gained an
                    // item.
                    LoadReportLoadLineCheckListBoxSouce();
                });
            }
        }

        /// <summary>
        /// 负荷线删除命令
        /// </summary>
        public System.Windows.Input.ICommand LoadLineDeleteCommand
        {
            get
            {
                // Deletion is keyed on the selected list item's Text. The save command sets this
                // equal to the stored RecordName.
                return new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>((ExCommandParameter arg) =>
                {
                    //负荷线我的记录列表选中数据
                    if (this.LoadLineMyRecordListBoxSouceSelectItem == null)
                    {
                        return;
                    }
                    /* 项目机组数据不为空 */
                    if (this.CurrMachineParametersInfo == null || this.CurrMachineParametersInfo.machineViewResult == null)
                    {
                        return;
                    }

                    //删除已经保存的结果
                    var loadLines = this.CurrMachineParametersInfo.machineViewResult.LoadLineDatas;
                    var currloadline = loadLines.FirstOrDefault(m => m.RecordName == this.LoadLineMyRecordListBoxSouceSelectItem.Text);
                    // When no stored load line matches the text, nothing changes, not even the
                    // list box.
                    if (currloadline != null)
                    {
                        loadLines.Remove(currloadline);

                        //将记录移除
                        FreezableCollection<CustomData> clcProducts = new FreezableCollection<CustomData>(this.LoadLineMyRecordListBoxSouce.Select((CustomData m) => m));
                        // Removal goes by the selected item's reference, and a new collection is
                        // then assigned as the source.
                        clcProducts.Remove(this.LoadLineMyRecordListBoxSouceSelectItem);
                        this.LoadLineMyRecordListBoxSouce = clcProducts;
                        // After a removal, the selection falls to the first remaining record, or
                        // to null when the list is empty.
                        this.LoadLineMyRecordListBoxSouceSelectItem = LoadLineMyRecordListBoxSouce.Count > 0 ? LoadLineMyRecordListBoxSouce[0] : null;


                        if (this.LoadLineMyRecordListBoxSouceSelectItem != null)
                        {
                            var record = loadLines.FirstOrDefault(m => m.RecordName == this.LoadLineMyRecordListBoxSouceSelectItem.Text);
                            // The record found by name may be null if no stored entry matches the
                            // new selection's text. It is passed along as it is.
                            LoadLoadLineData(record, false);
                        }
                        else
                        {
                            // No records remain, so LoadLoadLineData is called with null.
                            LoadLoadLineData(null, false);
                        }
                    }
                });
            }
        }


        /// <summary>
        /// 负荷线初始化数据
        /// </summary>
        private async Task InitLoadLineAsync()
        {
            // The loading flag stays true for the whole method and is cleared on both exit paths
            // below.
            this.IsLoadLineLoading = true;

            LoadLineModelCoolingVisibility = System.Windows.Visibility.Visible;
            LoadLineModelHeatingVisibility = System.Windows.Visibility.Visible;
            // ModelIndex 0 hides the heating option and 1 hides the cooling option. Any other
            // value leaves both options visible.
            if (this.ModelIndex == 0)
            {
                LoadLineModelHeatingVisibility = System.Windows.Visibility.Collapsed;
            }
            else if (this.ModelIndex == 1)
            {
                // This is repeated at the assignment of LoadLineModelIndex below, which also maps
                // every index other than 1 to Refrigeration.
                this.LoadLineModelIndex = EnumConditionModel.Heating;
                LoadLineModelCoolingVisibility = System.Windows.Visibility.Collapsed;
            }

            // The defaults are reset on every call, before checking whether there is unit data to
            // build from.
            this.LoadLineInterval = 10;
            this.AmbientTemperatureType = EnumConsAssiSelection.Constant;
            this.AppointLoad = "";
            this.AppointTemperature = "";
            this.Incremental = 10;
            this.LoadLineModelIndex = this.ModelIndex == 1 ? EnumConditionModel.Heating : EnumConditionModel.Refrigeration;
            this.Watermark = 10;
            this.LoadSetting = EnumLoadSetting.Loadincrement;
            this.OutletWaterTemperatureType = EnumConsAssiSelection.Constant;
            // A default record name, so the save command's empty-name check passes unless the user
            // clears it.
            this.LoadLineMyRecordName = "Loadline1";
            this.VolumeFlowType = EnumConsAssiSelection.Constant;
            this.LoadLineMyRecordSelectItemDefaultText = "";

            //初始化为原始数据
            var machinedata = this.CurrMachineParametersInfo;

            // With no selection unit, only the defaults above are applied. InitPLVData and the
            // record list are left untouched.
            if (machinedata.selectionUnit == null)
            {
                this.IsLoadLineLoading = false;
                return;
            }

            // Heat-pump units carry two calculation results, A and B, while other units carry a
            // single UnitCalculate. The IPLV service is awaited, with the GBT184301 standard
            // constant, only when the needed results are missing, and before they are read below.
            if (machinedata.selectionUnit.Machine.BaseOsType == ALRITRA.Enums.SysType.热泵)
            {
                if (machinedata.selectionUnit.UnitCalculateA == null ||
                    machinedata.selectionUnit.UnitCalculateB == null)
                {
                    await _dataQuery.iPLVApplication.GetIPLVAsync(machinedata.selectionUnit, UIConstant.DEF_SELECTIONSTANDARD_GBT184301);
                }
            }
            else
            {
                if (machinedata.selectionUnit.UnitCalculate == null)
                {
                    await _dataQuery.iPLVApplication.GetIPLVAsync(machinedata.selectionUnit, UIConstant.DEF_SELECTIONSTANDARD_GBT184301);
                }
            }
            var unitdata = machinedata.selectionUnit;

            // These hold, in order, the evaporating temperature, the leaving water temperature and
            // the volume flow, each as formatted text in the user's engineering units.
            string eT = string.Empty;
            string lE = string.Empty;
            string vfR = string.Empty;

            if (machinedata.selectionUnit.Machine.BaseOsType == ALRITRA.Enums.SysType.热泵)
            {
                var cla = unitdata.UnitCalculateA;
                var clb = unitdata.UnitCalculateB;

                // For a heat pump, the flow is the sum of both sides' VcBrine, taken in m3/h. The
                // unit index is the position of "m3/h" in the Units list. The sum is converted to
                // the chosen flow unit and kept to 4 valid digits; for example, 30 + 30 gives 60
                // m3/h before conversion.
                vfR = UIData.NumberOpt.NumberValidBit(this._unitConvert.VolumeFlowrateCastTo(new ALRITRA.Dtos.VolumeFlowrateValueObjectDto { Value = cla.VcBrine.Value + clb.VcBrine.Value, Unit = ALRITRA.ValueObjects.VolumeFlowrateValueObject.Units.ToList().IndexOf("m3/h") },
                    EngineeringUnit.VolumeFlowRate).Value, 4);
                // The temperatures come from side A only. They are converted from ℃ to the chosen
                // temperature unit and kept to 2 decimal places.
                eT = UIData.NumberOpt.NumberAfterdecimalBit(this._unitConvert.TemperatureCastTo(cla.Tev.Value, "℃", EngineeringUnit.Temperature).Value, 2);
                lE = UIData.NumberOpt.NumberAfterdecimalBit(this._unitConvert.TemperatureCastTo(cla.Tout.Value, "℃", EngineeringUnit.Temperature).Value, 2);
            }
            else
            {
                var cla = unitdata.UnitCalculate;

                // The same conversion as the heat-pump branch, using the single result's VcBrine
                // with no summing.
                vfR = UIData.NumberOpt.NumberValidBit(this._unitConvert.VolumeFlowrateCastTo(new ALRITRA.Dtos.VolumeFlowrateValueObjectDto { Value = cla.VcBrine.Value, Unit = ALRITRA.ValueObjects.VolumeFlowrateValueObject.Units.ToList().IndexOf("m3/h") },
                    EngineeringUnit.VolumeFlowRate).Value, 4);
                eT = UIData.NumberOpt.NumberAfterdecimalBit(this._unitConvert.TemperatureCastTo(cla.Tev.Value, "℃", EngineeringUnit.Temperature).Value, 2);
                lE = UIData.NumberOpt.NumberAfterdecimalBit(this._unitConvert.TemperatureCastTo(cla.Tout.Value, "℃", EngineeringUnit.Temperature).Value, 2);
            }
            // This starting point is the full-load row: the load is fixed at "100" and the other
            // fields come from the converted unit results.
            this.InitPLVData = new PLV()
            {
                AmbientTemperature = eT,
                load = "100",
                OutletWaterTemperature = lE,
                VolumeFlow = vfR,
            };

            // With no record selected, the incremental parameters are initialised; otherwise the
            // selected saved record is loaded by its text.
            if (this.LoadLineMyRecordListBoxSouceSelectItem == null)
            {
                //若负荷线我的记录列表选中数据为空，则初始化参数
                await InitIncrementalAsync();
            }
            else
            {
                LoadLoadLineMyRecordList(this.LoadLineMyRecordListBoxSouceSelectItem.Text);
            }
            this.IsLoadLineLoading = false;
        }

        public System.Windows.Input.ICommand LoadedCommandLoadLine
        {
            get
            {
                return new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>((ExCommandParameter arg) =>
                {
                    // The sender is cast with "as", so a sender of any other type stores null
                    // here, and a later save would then have no chart.
                    this._loadLineUserControl = arg.Sender as AirCooledProductSelectSystem.Views.Detaileds.LoadLineUserControl;
                });
            }
        }

        #endregion

        #region 水流量曲线

        /// <summary>
        /// The axis labels, limits and intervals below are plain notifying properties that the
        /// first water-resistance chart binds to. They are set by
        /// SetWaterResistanceCurveChartAxisXYMaxMin.
        /// </summary>
        public string WaterResistanceCurveAxesXLabel
        {
            get { return this._WaterResistanceCurveAxesXLabel; }
            set { this._WaterResistanceCurveAxesXLabel = value; RaisePropertyChanged("WaterResistanceCurveAxesXLabel"); }
        }
        public string WaterResistanceCurveAxesYLabel
        {
            get { return this._WaterResistanceCurveAxesYLabel; }
            set { this._WaterResistanceCurveAxesYLabel = value; RaisePropertyChanged("WaterResistanceCurveAxesYLabel"); }
        }

        public int WaterResistanceCurveXMinimum
        {
            get { return this._WaterResistanceCurveXMinimum; }
            set { this._WaterResistanceCurveXMinimum = value; RaisePropertyChanged("WaterResistanceCurveXMinimum"); }
        }

        public int WaterResistanceCurveXMaximum
        {
            get { return this._WaterResistanceCurveXMaximum; }
            set { this._WaterResistanceCurveXMaximum = value; RaisePropertyChanged("WaterResistanceCurveXMaximum"); }
        }

        public decimal WaterResistanceCurveXInterval
        {
            get { return this._WaterResistanceCurveXInterval; }
            set { this._WaterResistanceCurveXInterval = value; RaisePropertyChanged("WaterResistanceCurveXInterval"); }
        }

        public int WaterResistanceCurveYMinimum
        {
            get { return this._WaterResistanceCurveYMinimum; }
            set { this._WaterResistanceCurveYMinimum = value; RaisePropertyChanged("WaterResistanceCurveYMinimum"); }
        }

        public int WaterResistanceCurveYMaximum
        {
            get { return this._WaterResistanceCurveYMaximum; }
            set { this._WaterResistanceCurveYMaximum = value; RaisePropertyChanged("WaterResistanceCurveYMaximum"); }
        }

        public decimal WaterResistanceCurveYInterval
        {
            get { return this._WaterResistanceCurveYInterval; }
            set { this._WaterResistanceCurveYInterval = value; RaisePropertyChanged("WaterResistanceCurveYInterval"); }
        }


        /// <summary>
        /// The points of the first water-resistance curve. Both the point values and the axis range
        /// are derived from this collection.
        /// </summary>
        public Visifire.Charts.DataPointCollection WaterResistanceDataSeries
        {
            get { return this._WaterResistanceDataSeries; }
            set { this._WaterResistanceDataSeries = value; RaisePropertyChanged("WaterResistanceDataSeries"); }
        }

        /// <summary>
        /// 根据数据信息设置表现范围
        /// </summary>
        private void SetWaterResistanceCurveChartAxisXYMaxMin(Visifire.Charts.DataPointCollection WaterResistanceCurveSeries)
        {
            //数据有记录
            if (WaterResistanceCurveSeries != null && WaterResistanceCurveSeries.Count > 0)
            {
                //X轴最大值，最小值，刻度间隔
                var Xmax = NumberOpt.ParseDecimal(WaterResistanceCurveSeries.Select((m) => decimal.Parse(m.XValue.ToString()) ).Max(), 2);
                // The X values are read by parsing each point's XValue text as a decimal. Both
                // extremes then go through NumberOpt.ParseDecimal with 2.
                var Xmin = NumberOpt.ParseDecimal(WaterResistanceCurveSeries.Select((m) => decimal.Parse(m.XValue.ToString())).Min(), 2);
                
                // The axis is padded by half the data span on each side. For example, X from 10 to
                // 30 over 5 points gives d = 10, maximum 40, minimum 0 and interval ceil(20/5) =
                // 4.
                var d = (Xmax - Xmin) / 2;

                var mmax = (int)Math.Ceiling(Xmax + d);
                var mmin = (int)Math.Floor(Xmin - d);
                var inter = (int)Math.Ceiling((d * 2) / WaterResistanceCurveSeries.Count);
                // A maximum of 0 becomes 1, and an interval of zero or less becomes 1. With all X
                // values equal to 0, this gives the range 0 to 1 with step 1.
                WaterResistanceCurveXMaximum = mmax == 0 ? 1 : mmax;
                WaterResistanceCurveXMinimum = mmin;
                WaterResistanceCurveXInterval = inter <= 0 ? 1 : inter;

                //Y轴最大值，最小值，刻度间隔
                var Ymax = NumberOpt.ParseDecimal((decimal)WaterResistanceCurveSeries.Select((m) => m.YValue).Max(), 2);
                // YValue is cast to decimal for the same padding arithmetic as X. The inter
                // variable is reused for the Y interval.
                var Ymin = NumberOpt.ParseDecimal((decimal)WaterResistanceCurveSeries.Select((m) => m.YValue).Min(), 2);
                var d2 = (Ymax - Ymin) / 2;
                var _mmax = (int)Math.Ceiling(Ymax + d2);
                // Floor of Ymin minus the padding can go below zero even when every Y value is
                // positive. For example, Y from 2 to 10 gives a minimum of -2.
                var _mmin = (int)Math.Floor(Ymin - d2);
                inter = (int)Math.Ceiling((d2 * 2) / WaterResistanceCurveSeries.Count);

                WaterResistanceCurveYMaximum = _mmax == 0 ? 1 : _mmax;
                WaterResistanceCurveYMinimum = _mmin;
                WaterResistanceCurveYInterval = inter <= 0 ? 1 : inter;
            }
            else
            {
                // With a null or empty series, both axes fall back to a fixed range of 0 to 100
                // with step 10.
                WaterResistanceCurveXMaximum = 100;
                WaterResistanceCurveXMinimum = 0;
                WaterResistanceCurveXInterval = 10;
                WaterResistanceCurveYMaximum = 100;
                WaterResistanceCurveYMinimum = 0;
                WaterResistanceCurveYInterval = 10;
            }
        }

        /// <summary>
        /// These mirror the first chart's properties for the second water-resistance chart, which
        /// is set by SetWaterResistanceCurveChartAxis2XYMaxMin.
        /// </summary>
        public string WaterResistanceCurve2AxesXLabel
        {
            get { return this._WaterResistanceCurve2AxesXLabel; }
            set { this._WaterResistanceCurve2AxesXLabel = value; RaisePropertyChanged("WaterResistanceCurve2AxesXLabel"); }
        }
        public string WaterResistanceCurve2AxesYLabel
        {
            get { return this._WaterResistanceCurve2AxesYLabel; }
            set { this._WaterResistanceCurve2AxesYLabel = value; RaisePropertyChanged("WaterResistanceCurve2AxesYLabel"); }
        }

        public int WaterResistanceCurve2XMinimum
        {
            get { return this._WaterResistanceCurve2XMinimum; }
            set { this._WaterResistanceCurve2XMinimum = value; RaisePropertyChanged("WaterResistanceCurve2XMinimum"); }
        }

        public int WaterResistanceCurve2XMaximum
        {
            get { return this._WaterResistanceCurve2XMaximum; }
            set { this._WaterResistanceCurve2XMaximum = value; RaisePropertyChanged("WaterResistanceCurve2XMaximum"); }
        }

        public decimal WaterResistanceCurve2XInterval
        {
            get { return this._WaterResistanceCurve2XInterval; }
            set { this._WaterResistanceCurve2XInterval = value; RaisePropertyChanged("WaterResistanceCurve2XInterval"); }
        }

        public int WaterResistanceCurve2YMinimum
        {
            get { return this._WaterResistanceCurve2YMinimum; }
            set { this._WaterResistanceCurve2YMinimum = value; RaisePropertyChanged("WaterResistanceCurve2YMinimum"); }
        }

        public int WaterResistanceCurve2YMaximum
        {
            get { return this._WaterResistanceCurve2YMaximum; }
            set { this._WaterResistanceCurve2YMaximum = value; RaisePropertyChanged("WaterResistanceCurve2YMaximum"); }
        }

        public decimal WaterResistanceCurve2YInterval
        {
            get { return this._WaterResistanceCurve2YInterval; }
            set { this._WaterResistanceCurve2YInterval = value; RaisePropertyChanged("WaterResistanceCurve2YInterval"); }
        }

        public Visifire.Charts.DataPointCollection WaterResistance2DataSeries
        {
            get { return this._WaterResistance2DataSeries; }
            set { this._WaterResistance2DataSeries = value; RaisePropertyChanged("WaterResistance2DataSeries"); }
        }

        /// <summary>
        /// 通机系统水流量曲线显示模块控制
        /// </summary>
        public Visibility WaterResistanceGeneralSystemVisibility
        {
            // Shows or hides the water-resistance block for the general system. The layout applied
            // to it is chosen by code that sets these two properties.
            get { return this._WaterResistanceGeneralSystemVisibility; }
            set { this._WaterResistanceGeneralSystemVisibility = value; RaisePropertyChanged("WaterResistanceGeneralSystemVisibility"); }
        }

        /// <summary>
        /// 双通机系统水流量曲线显示模块控制
        /// </summary>
        public Visibility WaterResistanceDoublePlaySystemVisibility
        {
            // Shows or hides the water-resistance block for the double system, alongside the
            // property above.
            get { return this._WaterResistanceDoublePlaySystemVisibility; }
            set { this._WaterResistanceDoublePlaySystemVisibility = value; RaisePropertyChanged("WaterResistanceDoublePlaySystemVisibility"); }
        }


        /// <summary>
        /// 根据数据信息设置表现范围
        /// </summary>
        private void SetWaterResistanceCurveChartAxis2XYMaxMin(Visifire.Charts.DataPointCollection WaterResistanceCurve2Series)
        {
            //数据有记录
            if (WaterResistanceCurve2Series != null && WaterResistanceCurve2Series.Count > 0)
            {
                //X轴最大值，最小值，刻度间隔
                var Xmax = NumberOpt.ParseDecimal(WaterResistanceCurve2Series.Select((m) => decimal.Parse(m.XValue.ToString())).Max(), 2);
                // The arithmetic is the same as for the first chart: the range is padded by half
                // the span, rounded outward to integers, and given an interval of the span divided
                // by the point count, rounded up.
                var Xmin = NumberOpt.ParseDecimal(WaterResistanceCurve2Series.Select((m) => decimal.Parse(m.XValue.ToString())).Min(), 2);

                var d = (Xmax - Xmin) / 2;

                var mmax = (int)Math.Ceiling(Xmax + d);
                var mmin = (int)Math.Floor(Xmin - d);
                var inter = (int)Math.Ceiling((d * 2) / WaterResistanceCurve2Series.Count);
                // The same guards apply as before: a maximum of 0 is raised to 1, and an interval
                // of zero or less becomes 1.
                WaterResistanceCurve2XMaximum = mmax == 0 ? 1 : mmax;
                WaterResistanceCurve2XMinimum = mmin;
                WaterResistanceCurve2XInterval = inter <= 0 ? 1 : inter;



                //Y轴最大值，最小值，刻度间隔
                var Ymax = NumberOpt.ParseDecimal((decimal)WaterResistanceCurve2Series.Select((m) => m.YValue).Max(), 2);
                // The Y values are cast to decimal and padded by half their span, exactly as on
                // the X axis.
                var Ymin = NumberOpt.ParseDecimal((decimal)WaterResistanceCurve2Series.Select((m) => m.YValue).Min(), 2);
                var d2 = (Ymax - Ymin) / 2;
                var _mmax = (int)Math.Ceiling(Ymax + d2);
                var _mmin = (int)Math.Floor(Ymin - d2);
                inter = (int)Math.Ceiling((d2 * 2) / WaterResistanceCurve2Series.Count);

                WaterResistanceCurve2YMaximum = _mmax == 0 ? 1 : _mmax;
                WaterResistanceCurve2YMinimum = _mmin;
                WaterResistanceCurve2YInterval = inter <= 0 ? 1 : inter;
            }
            else
            {
                // An empty or null second series gets the same fixed range of 0 to 100 with step
                // 10 on both axes.
                WaterResistanceCurve2XMaximum = 100;
                WaterResistanceCurve2XMinimum = 0;
                WaterResistanceCurve2XInterval = 10;
                WaterResistanceCurve2YMaximum = 100;
                WaterResistanceCurve2YMinimum = 0;
                WaterResistanceCurve2YInterval = 10;
            }
        }
        #endregion
    }
}
