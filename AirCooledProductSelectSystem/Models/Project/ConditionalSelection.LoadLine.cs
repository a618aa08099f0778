/*
 * Builds, edits and computes a load line: a table of PLV rows held in EditLineDataSource, each
 * pairing a load percentage with outlet water temperature, volume flow and ambient temperature.
 * Commands from the card rebuild that table in several ways: by a fixed step, by a row count, by
 * reset through ClearData, by copying one column across all rows through ReloadCalcAsync, or by
 * the appointed-temperature rule in AppointTempFun. LoadLineCalcValueAsync checks the table,
 * converts it to PLVValueObjectDto and sends it to the PLV application service. The result goes
 * back through LoadLoadLineData into the table and the chart series. The 100% row is shared state:
 * its inputs seed rebuilt tables, and a cooling capacity other than "-" in it makes the rebuilds
 * recalculate. LoadDataing stops rebuilds while a record is being loaded, and IsLoadLineLoading
 * makes the commands ignore UI events during that load.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using AirCooledProductSelectSystem.Models.Project.MachineView;
using Visifire.Charts;
using AirCooledProductSelectSystem.UIData;
using Xceed.Wpf.Toolkit;
using System.Windows.Input;
using System.Text.RegularExpressions;
using ALRITRA.ValueObjects;
using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Windows;
using AirCooledProductSelectSystem.ViewModels;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.CustomControls;
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Utility;
using log4net;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 工况选型
    /// </summary>
    public partial class ConditionalSelection : NotificationObject
    {
        #region 指定
        /// <summary>
        /// Applies the appointed ambient temperature to the table. Rows at or below the appointed
        /// load get that temperature. Rows above it and below the largest load get a value from
        /// GetlinearTemperature, anchored on (firstX, appointed temperature) and (endX, firstY).
        /// Other rows keep their own value. Example: loads 100/75/50/25 with appointed load 50 give
        /// firstX = 50 and endX = 100. Rows 50 and 25 take the appointed value, 75 is computed, and
        /// 100 keeps its own temperature.
        /// </summary>
        void AppointTempFun()
        {
            // TryParse leaves 0 on failure, so a missing, non-numeric or zero appointed load ends
            // the method without touching the table.
            int.TryParse(AppointLoad, out int nAppointLoad);
            if (nAppointLoad == 0)
            {
                return;
            }
            decimal.TryParse(AppointTemperature, out decimal nAppointTemperature);
            if (nAppointTemperature == 0.00M)
            {
                return;
            }
            // firstX comes from the row with the largest load not above the appointed load, or 0
            // if none. Every load text must be integer text here, because int.Parse throws
            // otherwise.
            var minItem = EditLineDataSource.FirstOrDefault(x => x.load == EditLineDataSource.Where(m => int.Parse(m.load) <= nAppointLoad).Select(m => int.Parse(m.load)).DefaultIfEmpty(0).Max().ToString());
            var maxItem = EditLineDataSource.FirstOrDefault(x => x.load == EditLineDataSource.Select(m => int.Parse(m.load)).Max().ToString());
            int.TryParse(minItem == null ? "0" : minItem.load, out int firstX);
            int.TryParse(maxItem == null ? "0" : maxItem.load, out int endX);
            // firstY is the ambient temperature of the largest-load row, normally the 100% row,
            // which serves as the upper anchor point.
            decimal.TryParse(maxItem == null ? "0" : maxItem.AmbientTemperature, out decimal firstY);

            ObservableCollection<PLV> coll = new ObservableCollection<PLV>();
            foreach (var item in EditLineDataSource)
            {
                PLV newPLV = new PLV
                {
                    load = item.load,
                    OutletWaterTemperature = item.OutletWaterTemperature,
                    VolumeFlow = item.VolumeFlow,
                };
                int.TryParse(item.load, out int Load);
                if (Load <= nAppointLoad)
                {
                    newPLV.AmbientTemperature = AppointTemperature;
                }
                else if (Load > nAppointLoad && Load < endX)
                {
                    // The computed temperature is formatted to two decimals. A null result becomes
                    // an empty cell rather than null.
                    newPLV.AmbientTemperature = NumberOpt.NumberAfterdecimalBit(GetlinearTemperature(Load, firstX, nAppointTemperature, endX, firstY), 2) ?? "";
                }
                else
                {
                    newPLV.AmbientTemperature = item.AmbientTemperature;
                }
                coll.Add(newPLV);
            }
            // Assigning a new collection, not mutating the old one, is what raises the
            // EditLineDataSource change notification for the grid.
            EditLineDataSource = coll;
        }
        /// <summary>
        /// 卡片中指定环境命令
        /// </summary>
        public ICommand AppointTempCommand
        {
            get
            {
                // The same command handles both key presses and other events. ClearData resets the
                // inputs before each attempt, so an earlier appointed pattern never stacks on a
                // new one.
                return new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>((arg) => {

                    if (IsLoadLineLoading)
                    {
                        return;
                    }
                    ClearData();
                    var e = arg.EventArgs as KeyEventArgs;
                    var textBox = arg.Sender as DecimalUpDown;
                    AppointTemperature = textBox.Text;
                    if (string.IsNullOrEmpty(AppointLoad) || string.IsNullOrEmpty(AppointTemperature))
                    {
                        return;
                    }
                    // A null KeyEventArgs means the command was raised by a non-key event, such as
                    // losing focus, and it is applied immediately. For key events, only Enter
                    // applies the change.
                    if (e == null || e.Key == Key.Return)
                    {
                        AppointTempFun();
                    }
                });
            }
        }
        /// <summary>
        /// 卡片中指定负载回车命令
        /// </summary>
        public ICommand AppointLoadCommand
        {
            get
            {
                // Mirrors AppointTempCommand but reads the appointed load from the sender. Both
                // values must be non-empty before AppointTempFun runs.
                return new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>((arg) => {

                    if (IsLoadLineLoading)
                    {
                        return;
                    }
                    ClearData();
                    var e = arg.EventArgs as KeyEventArgs;
                    var textBox = arg.Sender as DecimalUpDown;
                    AppointLoad = textBox.Text;
                    if (string.IsNullOrEmpty(AppointLoad) || string.IsNullOrEmpty(AppointTemperature))
                    {
                        return;
                    }
                    if (e == null || e.Key == Key.Return)
                    {
                        AppointTempFun();
                    }
                });
            }
        }
        /// <summary>
        /// 指定-卡片中环境温度查询命令
        /// </summary>
        public ICommand TemperatureCheckCommand
        {
            get
            {
                // When the ambient-temperature radio button becomes checked, every row's ambient
                // temperature is reset to the base value through ReloadCalcAsync(3). Unlike the
                // water and flow handlers, this one does not first require rows in the table.
                return new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>(async (arg) => {

                    if (IsLoadLineLoading)
                    {
                        return;
                    }
                    var rechecked = (arg.Sender as System.Windows.Controls.RadioButton).IsChecked;
                    if (rechecked.Value)
                    {
                        await ReloadCalcAsync(3);
                    }
                });
            }
        }
        /// <summary>
        /// 指定-卡片中出水温度查询命令
        /// </summary>
        public ICommand OutWarterCheckCommand
        {
            get
            {
                // When the outlet-water radio button becomes checked and the table has rows, every
                // row's outlet temperature is set to the base value (type 1).
                return new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>(async (arg) => {

                    if (IsLoadLineLoading)
                    {
                        return;
                    }
                    var rechecked = (arg.Sender as System.Windows.Controls.RadioButton).IsChecked;
                    if (rechecked.Value && (EditLineDataSource.Count > 0))
                    {
                        await ReloadCalcAsync(1);
                    }
                });
            }
        }
        /// <summary>
        /// 是否为有效数字
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public bool isNum(string s)
        {
            // Accepts an optional sign, digits and an optional decimal point. Because every part
            // is optional, an empty string also matches.
            bool res = Regex.IsMatch(s, "^[+-]?[0-9]*[.]?[0-9]*$");
            return res;
        }
        /// <summary>
        /// 是否为有效数字
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public bool isIntNum(string s)
        {
            // The pattern is not anchored, so any text containing at least one digit passes.
            // Callers rely on int.TryParse afterwards to reject values such as "12a".
            bool res = Regex.IsMatch(s, "([0-9]{1,})");
            return res;
        }
        /// <summary>
        /// 根据已经填入的环境温度 进出水，风量计算冷量功率
        /// </summary>
        /// <param name="type">1 出水温度 2 风量 3 环境温度</param>
        async Task ReloadCalcAsync(int type)
        {
            bool value100 = false;
            string newValue = string.Empty;
            if (type == 1)
            {
                newValue = InitPLVData.OutletWaterTemperature;
            }
            if (type == 2)
            {
                newValue = InitPLVData.VolumeFlow;
            }
            else if (type == 3)
            {
                newValue = InitPLVData.AmbientTemperature;
            }

            // The 100% row is found by exact text "100", so a load written as "100.0" would not
            // match and the initial values would be used instead.
            PLV temp = EditLineDataSource.FirstOrDefault(m => m.load.Equals("100"));
            if (temp != null)
            {
                if (type == 1)
                {
                    newValue = temp.OutletWaterTemperature;
                }
                if (type == 2)
                {
                    newValue = temp.VolumeFlow;
                }
                else if (type == 3)
                {
                    newValue = temp.AmbientTemperature;
                }

                // "-" in CoolingCapacity marks a 100% row without a computed result, in which case
                // the rebuilt table is left uncalculated.
                if (!temp.CoolingCapacity.Equals("-"))
                {
                    value100 = true;
                }
            }
            ObservableCollection<PLV> datum = new ObservableCollection<PLV>();
            foreach (var item in EditLineDataSource)
            {
                PLV newPLV = new PLV
                {
                    load = item.load,
                };
                if (type == 1)
                {
                    newPLV.OutletWaterTemperature = newValue;
                }
                else
                {
                    newPLV.OutletWaterTemperature = item.OutletWaterTemperature;
                }
                if (type == 2)
                {
                    newPLV.VolumeFlow = newValue;
                }
                else
                {
                    newPLV.VolumeFlow = item.VolumeFlow;
                }
                if (type == 3)
                {
                    newPLV.AmbientTemperature = newValue;
                }
                else
                {
                    newPLV.AmbientTemperature = item.AmbientTemperature;
                }
                datum.Add(newPLV);
            }
            EditLineDataSource = datum;
            // The old chart points no longer match the changed inputs, so they are dropped before
            // any recalculation.
            LoadLineataSeries.Clear();
            if (value100)
            {
                await LoadLineCalcValueAsync();
            }
        }

        /// <summary>
        /// 指定-卡片中风量查询命令
        /// </summary>
        public ICommand VolumeCheckCommand
        {
            get
            {
                // When the volume-flow radio button becomes checked and rows exist, every row's
                // volume flow is set to the base value (type 2).
                return new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>(async (arg) => {

                    if (IsLoadLineLoading)
                    {
                        return;
                    }
                    var rechecked = (arg.Sender as System.Windows.Controls.RadioButton).IsChecked;
                    if (rechecked.Value && (EditLineDataSource.Count > 0))
                    {
                        await ReloadCalcAsync(2);
                    }
                });
            }
        }
        #endregion

        /// <summary>
        /// 清除数据源
        /// </summary>
        private void ClearData()
        {
            // Skipped while LoadLoadLineData is filling the table, so restoring a saved record
            // does not have its inputs overwritten.
            if (LoadDataing)
            {
                return;
            }
            // Resets all rows to uniform inputs, keeping only their loads. The 100% row's values
            // are preferred over the initial operating condition. Computed columns are dropped,
            // and the chart is cleared.
            PLV temp = EditLineDataSource.FirstOrDefault(m => m.load.Equals("100"));

            ObservableCollection<PLV> datum = new ObservableCollection<PLV>();
            if (temp == null)// 以初始工况为基础更新表格数据源
            {
                foreach (var item in EditLineDataSource)
                {
                    PLV newPLV = new PLV
                    {
                        load = item.load,
                        OutletWaterTemperature = InitPLVData.OutletWaterTemperature,
                        VolumeFlow = InitPLVData.VolumeFlow,
                        AmbientTemperature = InitPLVData.AmbientTemperature,
                    };
                    datum.Add(newPLV);
                }
            }
            else // 以100%工况为基础更新表格数据源
            {
                foreach (var item in EditLineDataSource)
                {
                    PLV newPLV = new PLV
                    {
                        load = item.load,
                        OutletWaterTemperature = temp.OutletWaterTemperature,
                        VolumeFlow = temp.VolumeFlow,
                        AmbientTemperature = temp.AmbientTemperature,
                    };
                    datum.Add(newPLV);
                }
            }

            EditLineDataSource = datum;
            LoadLineataSeries.Clear();
        }
        /// <summary>
        /// 初始工况数据源
        /// </summary>
        public PLV InitPLVData
        {
            get
            {
                return _initPLVData;
            }
            set
            {
                _initPLVData = value;
                RaisePropertyChanged("InitPLVData");
            }
        }

        /// <summary>
        /// Rebuilds the table as _watermark evenly spaced loads counting down from 100, each
        /// rounded to a whole number. Example: _watermark = 4 gives 100, 75, 50, 25. A value of 0
        /// yields an empty table. Inputs come from InitPLVData. The appointed-temperature rule is
        /// reapplied in Decline mode, and recalculation follows only if the previous 100% row had
        /// results.
        /// </summary>
        async Task InitWatermarkAsync()
        {
            if (LoadDataing)
            {
                return;
            }
            bool value100 = false;
            _ = InitPLVData.OutletWaterTemperature;
            _ = InitPLVData.VolumeFlow;
            _ = InitPLVData.AmbientTemperature;


            PLV temp = EditLineDataSource.FirstOrDefault(m => m.load.Equals("100"));
            if (temp != null)
            {
                _ = temp.OutletWaterTemperature;
                _ = temp.VolumeFlow;
                _ = temp.AmbientTemperature;

                if (!temp.CoolingCapacity.Equals("-"))
                {
                    value100 = true;
                }
            }
            ObservableCollection<PLV> datum = new ObservableCollection<PLV>();
            // The 100% row was read above, before the table is replaced, so value100 reflects the
            // old table.
            for (int i = 0; i < _watermark; i++)
            {
                datum.Add(new PLV
                {
                    load = string.Format("{0}", NumberOpt.ParseDecimal(100.00m / (_watermark) * (_watermark - i), 0)),
                    CoolingCapacity = "",
                    PowerWaste = "",
                    InletWaterTemperature = "",
                    OutletWaterTemperature = InitPLVData.OutletWaterTemperature,
                    VolumeFlow = InitPLVData.VolumeFlow,
                    SidePressureDrop = "",
                    AmbientTemperature = InitPLVData.AmbientTemperature,
                    COP = "",
                    Efficiency = "",
                    Weight = ""
                });
            }
            EditLineDataSource = datum;
            if (AmbientTemperatureType == EnumConsAssiSelection.Decline)
            {
                AppointTempFun();
            }
            LoadLineataSeries.Clear();
            if (value100)
            {
                await LoadLineCalcValueAsync();
            }
        }
        /// <summary>
        /// Rebuilds the table from 100 downward in steps of _incremental while the load stays
        /// positive. Example: 25 gives 100, 75, 50, 25, and 30 gives 100, 70, 40, 10. A step of 0
        /// or less gives an empty table. Inputs come from the previous 100% row if present, else
        /// from InitPLVData.
        /// </summary>
        async Task InitIncrementalAsync()
        {
            if (LoadDataing)
            {
                return;
            }
            bool value100 = false;
            string outWatertemp;
            string volumetemp;
            string airtemp;
            outWatertemp = InitPLVData.OutletWaterTemperature;
            volumetemp = InitPLVData.VolumeFlow;
            airtemp = InitPLVData.AmbientTemperature;

            PLV temp = EditLineDataSource.FirstOrDefault(m => m.load.Equals("100"));
            if (temp != null)
            {
                outWatertemp = temp.OutletWaterTemperature;
                volumetemp = temp.VolumeFlow;
                airtemp = temp.AmbientTemperature;
                if (!temp.CoolingCapacity.Equals("-"))
                {
                    value100 = true;
                }
            }
            ObservableCollection<PLV> LoadLineDataSources = new ObservableCollection<PLV>();
            // The _incremental > 0 test stops the loop, which would otherwise never end for a zero
            // or negative step.
            for (int i = 0; _incremental > 0 && (100 - i * _incremental) > 0; i++)
            {
                LoadLineDataSources.Add(new PLV
                {
                    load = (100 - i * _incremental).ToString() ?? "",
                    CoolingCapacity = "",
                    PowerWaste = "",
                    InletWaterTemperature = "",
                    OutletWaterTemperature = outWatertemp,
                    VolumeFlow = volumetemp,
                    SidePressureDrop = "",
                    AmbientTemperature = airtemp,
                    COP = "",
                    Efficiency = "",
                    Weight = ""
                });
            }
            EditLineDataSource = LoadLineDataSources;
            // The appointed ambient rule runs on the freshly built rows, so Decline mode survives
            // regeneration.
            if (AmbientTemperatureType == EnumConsAssiSelection.Decline)
            {
                AppointTempFun();
            }
            LoadLineataSeries.Clear();
            if (value100)
            {
                await LoadLineCalcValueAsync();
            }
        }
        /// <summary>
        /// 负载增量文本框命令
        /// </summary>
        public ICommand WatermarkKeyDownCommand
        {
            get
            {
                // Stores the text as Watermark, the row count, and on Enter or a non-key event
                // regenerates the evenly spaced table. Non-integer text is ignored and leaves
                // Watermark unchanged.
                return new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>(async (arg) => {
                    var e = arg.EventArgs as KeyEventArgs;
                    var textBox = arg.Sender as WatermarkTextBox;
                    if (!isIntNum(textBox.Text))
                    {
                        return;
                    }
                    if (!int.TryParse(textBox.Text, out int res))
                    {
                        return;
                    }
                    Watermark = res;
                    if (e == null || e.Key == Key.Return)
                    {
                        await InitWatermarkAsync();
                    }
                });
            }
        }
        /// <summary>
        /// 出水温度增量文本框命令
        /// </summary>
        public ICommand OutWarterKeyDownCommand
        {
            get
            {
                // Stores the text as Incremental, the load step, and on Enter or a non-key event
                // regenerates the table by that step.
                return new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>(async (arg) => {
                    var e = arg.EventArgs as KeyEventArgs;
                    var textBox = arg.Sender as WatermarkTextBox;
                    if (!isIntNum(textBox.Text))
                    {
                        return;
                    }
                    if (!int.TryParse(textBox.Text, out int res))
                    {
                        return;
                    }
                    Incremental = res;
                    if (e == null || e.Key == Key.Return)
                    {
                        await InitIncrementalAsync();
                    }
                });
            }
        }
        /// <summary>
        /// 负荷曲线数据源
        /// </summary>
        public ObservableCollection<PLV> LoadlineDataSource
        {
            get
            {
                return _LoadlineDataSource;
            }
            // Keeps the given collection as the stored source and gives the editor field-by-field
            // copies. Edits in the grid therefore do not change the stored rows. The value must
            // not be null, since ToList is called on it.
            set
            {
                _LoadlineDataSource = value;
                ObservableCollection<PLV> datas = new ObservableCollection<PLV>();
                value.ToList().ForEach(item => datas.Add(new PLV
                {
                    load = item.load,
                    CoolingCapacity = item.CoolingCapacity,
                    PowerWaste = item.PowerWaste,
                    InletWaterTemperature = item.InletWaterTemperature,
                    OutletWaterTemperature = item.OutletWaterTemperature,
                    VolumeFlow = item.VolumeFlow,
                    SidePressureDrop = item.SidePressureDrop,
                    AmbientTemperature = item.AmbientTemperature,
                    COP = item.COP,
                    Efficiency = item.Efficiency,
                    Weight = item.Weight
                })); ;
                EditLineDataSource = datas;
                RaisePropertyChanged("LoadlineDataSource");
            }
        }
        /// <summary>
        /// 可编辑的数据源
        /// </summary>
        public ObservableCollection<PLV> EditLineDataSource
        {
            get
            {
                return _editLineDataSource;
            }
            // Every rebuild in this class replaces this collection as a whole. The notification
            // raised here is what refreshes the bound grid.
            set
            {
                _editLineDataSource = value;
                RaisePropertyChanged("EditLineDataSource");
            }
        }

        /// <summary>
        /// 负载曲线数据源
        /// </summary>
        /// <param name="pLVRecord"></param>
        /// <param name="iscacl"></param>
        private void LoadLoadLineData(LoadLineData pLVRecord, bool iscacl = false)
        {
            if (pLVRecord != null)
            {
                LoadDataing = true;
                LoadLineataSeries.Clear();
                LoadLineataSeries = new DataPointCollection(pLVRecord.dataPoints.Select(m => new DataPoint { XValue = m.XValue, YValue = m.YValue }));
                EditLineDataSource.Clear();
                EditLineDataSource = new ObservableCollection<PLV>(pLVRecord.pLVs.Select(CopyPLV));
                if (!iscacl)
                {
                    // The interval is 100 divided by the number of chart points, rounded to a
                    // whole number. Example: 4 points give 25.
                    LoadLineInterval = (int)NumberOpt.ParseDecimal(100M / LoadLineataSeries.Count, 0);
                    AmbientTemperatureType = pLVRecord.AmbientTemperatureType;
                    AppointLoad = pLVRecord.AppointLoad;
                    AppointTemperature = pLVRecord.AppointTemperature;
                    Incremental = pLVRecord.Incremental;
                    LoadLineModelIndex = pLVRecord.LoadLineModelIndex;
                    Watermark = pLVRecord.Watermark;
                    LoadSetting = pLVRecord.LoadSetting;
                    OutletWaterTemperatureType = pLVRecord.OutletWaterTemperatureType;
                    LoadLineMyRecordName = pLVRecord.RecordName;
                    VolumeFlowType = pLVRecord.VolumeFlowType;
                    LoadLineMyRecordSelectItemDefaultText = pLVRecord.RecordName;
                }
                LoadDataing = false;
            }
            else
            {
                AmbientTemperatureType = EnumConsAssiSelection.Decline;
                AppointLoad = "";
                AppointTemperature = "";
                Incremental = 25;
                // A default load line follows the machine's mode: heating when ModelIndex is 1,
                // refrigeration otherwise.
                LoadLineModelIndex = ModelIndex == 1 ? EnumConditionModel.Heating : EnumConditionModel.Refrigeration;
                Watermark = 0;
                LoadSetting = EnumLoadSetting.Loadincrement;
                OutletWaterTemperatureType = EnumConsAssiSelection.Constant;
                // The default record name is numbered one past the saved record count. Example: 2
                // saved records give "LoadLine3".
                LoadLineMyRecordName = "LoadLine" + (LoadLineMyRecordListBoxSouce.Count + 1);
                VolumeFlowType = EnumConsAssiSelection.Constant;
                LoadLineMyRecordSelectItemDefaultText = "";
                ClearData();
                LoadLineataSeries.Clear();
            }
        }
        /// <summary>
        /// 选择已有负荷定义编辑显示命令
        /// </summary>
        public ICommand LoadLineMyRecordListChangedCommand
        {
            get
            {
                // Takes the item chosen in the SearchCombox and loads the saved load line whose
                // record name equals its text. Senders of any other type are ignored.
                return new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>((arg) =>
                {
                    if (IsLoadLineLoading)
                    {
                        return;
                    }
                    if (!(arg.Sender is AirCooledProductSelectSystem.CustomControls.SearchCombox.SearchCombox sender))
                    {
                        return;
                    }
                    LoadLineMyRecordListBoxSouceSelectItem = sender.SelectItem;
                    LoadLoadLineMyRecordList(LoadLineMyRecordListBoxSouceSelectItem.Text);
                });
            }
        }

        /// <summary>
        /// Does nothing without a current machine view result or a record with that exact name, and
        /// takes the first match when names repeat. IsLoadLineLoading is raised around the load so
        /// that commands fired by the bound controls changing are ignored.
        /// </summary>
        public void LoadLoadLineMyRecordList(string Recordname)
        {
            var current = this.CurrMachineParametersInfo;
            if (current == null || current.machineViewResult == null)
            {
                return;
            }
            LoadLineData loadLine = current.machineViewResult.LoadLineDatas.FirstOrDefault(m => m.RecordName == Recordname);
            if (loadLine == null)
            {
                return;
            }
            this.IsLoadLineLoading = true;
            LoadLoadLineData(loadLine);
            this.IsLoadLineLoading = false;

        }
        /// <summary>
        /// 负载计算
        /// </summary>
        public async Task<bool> LoadLineCalcValueAsync()
        {
            try
            {
                // In load-points mode, loads must be non-empty and must not increase going down
                // the table, starting from a limit of 100. Example: 100, 75, 80 fails at 80. An
                // unparseable load counts as 0, so every later row must then be 0 or below.
                if (LoadSetting == EnumLoadSetting.Loadpoints)
                {
                    bool reduce = false;
                    decimal prevValue = 100m;
                    foreach (var item in EditLineDataSource)
                    {
                        if (string.IsNullOrWhiteSpace(item.load))
                        {
                            reduce = true;
                            break;
                        }
                        decimal.TryParse(item.load, out decimal newValue);
                        if ((newValue > prevValue))
                        {
                            reduce = true;
                            break;
                        }
                        prevValue = newValue;
                    }
                    if (reduce)
                    {
                        ShowMsg.MessageTipInfo(_language.GetLangText("C_LoadValueShouldDecrease"), MainWindowViewModel.CurrentWindow);
                        return false;
                    }
                }
                decimal loadweightoffnumber1 = 0m;
                bool IsExersOne = false;
                bool IsEpressOne = false;
                //计算权重之和
                foreach (var item in EditLineDataSource)
                {
                    // Only non-empty, non-zero weights are summed. If none exist, the weight check
                    // is skipped and rows go to the service with weight 0.
                    decimal.TryParse(item.Weight, out decimal test);
                    if (!string.IsNullOrWhiteSpace(item.Weight) && test != 0)
                    {
                        decimal.TryParse(item.Weight, out decimal val);
                        loadweightoffnumber1 += val;
                        IsEpressOne = true;
                    }
                }
                if (IsEpressOne)
                {
                    //权重之和不等于1时标记所有行并报错
                    foreach (var item in EditLineDataSource)
                    {
                        // The sum must equal 1 exactly. Example: 0.5 + 0.3 + 0.2 passes and clears
                        // each row's Thickness. 0.5 + 0.3 sets Thickness 1 on every row to
                        // highlight the column, then shows the tip.
                        if (loadweightoffnumber1 == 1m)
                        {
                            item.Thickness = 0;
                        }
                        else
                        {
                            IsExersOne = true;
                            item.Thickness = 1;
                        }
                    }
                }
                if (IsExersOne)
                {
                    ShowMsg.MessageTipInfo(this._language.GetLangText("C_WeghtColumnsTip"), MainWindowViewModel.CurrentWindow);
                    return false;
                }
                List<PLVValueObjectDto> PLVValueObject = new List<PLVValueObjectDto>();
                foreach (var editLineData in _editLineDataSource)
                {
                    PLVValueObjectDto newPLV = new PLVValueObjectDto();
                    // decimal.Parse throws on an empty or non-numeric load, which the catch turns
                    // into a false result.
                    newPLV.Load = decimal.Parse(editLineData.load);
                    decimal ambiente = 0.0m;
                    decimal.TryParse(editLineData.AmbientTemperature, out ambiente);
                    // Temperatures entered in the current engineering unit are converted to ℃
                    // before being sent. A value that fails to parse is sent as 0.
                    var ambienteValue = _unitConvert.TemperatureCastTo(new TemperatureValueObjectDto { Value = ambiente, Unit = EngineeringUnit.Temperature }, "℃");
                    newPLV.EnvironmentTemperature = new TemperatureValueObject { Unit = ambienteValue.Unit, Value = ambienteValue.Value };
                    decimal volumeFlow = 0.0m;
                    decimal.TryParse(editLineData.VolumeFlow, out volumeFlow);
                    // Volume flow is converted to the unit at the index of "m3/h" in
                    // VolumeFlowrateValueObject.Units.
                    var flowValue = _unitConvert.VolumeFlowrateCastTo(new VolumeFlowrateValueObjectDto { Value = volumeFlow, Unit = EngineeringUnit.VolumeFlowRate }, VolumeFlowrateValueObject.Units.ToList().IndexOf("m3/h"));
                    newPLV.VolumeFlow = new VolumeFlowrateValueObject { Value = flowValue.Value, Unit = flowValue.Unit };
                    decimal outWaterTemp = 0.0m;
                    decimal.TryParse(editLineData.OutletWaterTemperature, out outWaterTemp);
                    var outtemperValue = _unitConvert.TemperatureCastTo(new TemperatureValueObjectDto { Value = outWaterTemp, Unit = EngineeringUnit.Temperature }, "℃");
                    newPLV.OutletWaterTemperature = new TemperatureValueObject { Value = outtemperValue.Value, Unit = outtemperValue.Unit };
                    // Convert.ToDecimal parses with the current culture and throws on text that is
                    // not a number. Empty weights become 0.
                    newPLV.Weight = string.IsNullOrEmpty(editLineData.Weight) ? 0m : Convert.ToDecimal(editLineData.Weight);
                    PLVValueObject.Add(newPLV);
                }
                var machine = this.CurrMachineParametersInfo;
                if (machine == null || machine.machineViewResult == null)
                {
                    return false;
                }
                var loadAllSources = machine.machineViewResult.LoadLineDatas;
                var loadpoints = await _dataQuery.iPLVApplication.GetLoadLineAsync(CurrMachineParametersInfo.selectionUnit, PLVValueObject, false);
                if (loadpoints == null)
                {
                    return false;
                }
                // Wraps the service result with the current settings, so the computed line can
                // later be saved with the settings that produced it.
                _loadLinecalcdata = new LoadLineData(_language, _unitConvert)
                {
                    EngineeringUnit = EngineeringUnit,
                    selectionUnit = machine.machineViewResult.selectionUnit,
                    selectionUnitDetail = machine.machineViewResult.selectionUnitDetail,
                    AmbientTemperatureType = AmbientTemperatureType,
                    AppointLoad = AppointLoad,
                    AppointTemperature = AppointTemperature,
                    Incremental = Incremental,
                    LoadLineModelIndex = LoadLineModelIndex,
                    OutletWaterTemperatureType = OutletWaterTemperatureType,
                    VolumeFlowType = VolumeFlowType,
                    Watermark = Watermark,
                    LoadSetting = LoadSetting,
                    pLVValueObjectDtos = loadpoints
                };
                LoadLoadLineData(_loadLinecalcdata, true);
                // Set after each successful calculation. It stays false until a later save changes
                // it.
                IsLoadLineCalcSave = false;
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message, ex);
                return false;
            }
            return true;
        }

        public ICommand LoadLineCalcCommand
        {
            get
            {
                // Runs the calculation and discards its result. Failures have already been
                // reported through messages or the log inside LoadLineCalcValueAsync.
                return new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>(async (arg) =>
                {
                    await LoadLineCalcValueAsync();
                });
            }
        }
    }
}
