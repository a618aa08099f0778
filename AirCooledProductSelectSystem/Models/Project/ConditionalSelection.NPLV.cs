/*
 * Backs the part-load-value (NPLV/IPLV) and load-curve panels of the selection view with bindable
 * properties and commands. For NPLV, a norm name from the cooling or heating list (chosen by the
 * working condition) picks a weight formula and a saved record in
 * CurrMachineParametersInfo.machineViewResult.NPLVDatas. LoadNPLVData copies that record into the
 * grid, chart and labels. The save command stores the latest calculation under its norm name,
 * along with a chart image taken from the user control captured at load. The load-curve half lists
 * saved records, pushes grid edits back into PLV rows and recalculates, and switches column
 * read-only flags when the input modes change.
 */
using AirCooledProductSelectSystem.Command;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AirCooledProductSelectSystem.Basics.Models;
using ALRITRA.ValueObjects;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Visifire.Charts;
using System.Collections.Generic;
using AirCooledProductSelectSystem.Views.Detaileds;
using System.Windows.Forms.VisualStyles;
using AirCooledProductSelectSystem.CustomControls;
using log4net;
using System.Windows.Media.Media3D;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using AirCooledProductSelectSystem.Models.Project.MachineView;
using AutoMapper;

namespace AirCooledProductSelectSystem.Models.Project
{
    public partial class ConditionalSelection : NotificationObject
    {
        #region IPLV(Integrated Part Load Value,综合部分负荷值)

        /// <summary>
        /// Cooling norm names; GetNPLVNormName reads the matching selected item whenever the
        /// working condition is not Heating.
        /// </summary>
        public ObservableCollection<string> NPLVColdListBoxSouce
        {
            get => _NPLVColdListBoxSouce;
            set
            {
                _NPLVColdListBoxSouce = value;
                RaisePropertyChanged("NPLVColdListBoxSouce");
            }
        }

        /// <summary>
        /// 获取计算公式显示内容
        /// </summary>
        /// <param name="NormName"></param>
        /// <returns></returns>
        private string GetNPLVCalcDesc(string NormName)
        {
            // Default text returned on every early exit: blank name, no norm table, or a name
            // missing from the table.
            string NPLVCalcDesc = "IPLV or NPLV = 0.023A+0.415B+0.461C+0.101D";
            if (string.IsNullOrWhiteSpace(NormName))
                return NPLVCalcDesc;

            if (UIData.UIMachineData.NPLVColdNormValues == null)
                return NPLVCalcDesc;
            if (!UIData.UIMachineData.NPLVColdNormValues.ContainsKey(NormName))
                return NPLVCalcDesc;
            // Each norm maps to a list of load/weight pairs; only loads of exactly 100, 75, 50 and
            // 25 fill the A to D slots.
            IList<NPLVNormValueObject> NPLVs = UIData.UIMachineData.NPLVColdNormValues[NormName];

            string A = "";
            string B = "";
            string C = "";
            string D = "";
            // If a load appears twice, the later item's weight wins. If a load is missing, its
            // slot stays empty, e.g. "= 0.01A++0.45C+0.12D".
            foreach (var item in NPLVs)
            {
                if (item.Load == 100)
                    A = string.Format("{0}", item.Weight);
                else if (item.Load == 75)
                    B = string.Format("{0}", item.Weight);
                else if (item.Load == 50)
                    C = string.Format("{0}", item.Weight);
                else if (item.Load == 25)
                    D = string.Format("{0}", item.Weight);
            }
            // Example: weights 0.01, 0.42, 0.45 and 0.12 at loads 100, 75, 50 and 25 give "IPLV or
            // NPLV = 0.01A+0.42B+0.45C+0.12D".
            NPLVCalcDesc = string.Format("IPLV or NPLV = {0}A+{1}B+{2}C+{3}D", A, B, C, D);
            return NPLVCalcDesc;
        }
        public string NPLVColdListBoxSelectItem
        {
            get => _NPLVColdListBoxSelectItem;
            set
            {
                _NPLVColdListBoxSelectItem = value;
                RaisePropertyChanged("NPLVColdListBoxSelectItem");
            }
        }

        public ObservableCollection<string> NPLVHotListBoxSouce
        {
            get => _NPLVHotListBoxSouce;
            set
            {
                _NPLVHotListBoxSouce = value;
                RaisePropertyChanged("NPLVHotListBoxSouce");
            }
        }

        public string NPLVHotListBoxSelectItem
        {
            get => _NPLVHotListBoxSelectItem;
            set
            {
                _NPLVHotListBoxSelectItem = value;
                RaisePropertyChanged("NPLVHotListBoxSelectItem");
            }
        }

        /// <summary>
        /// 计算按钮显示隐藏
        /// </summary>
        public Visibility NPLVCalculateButtonVisibility
        {
            get => _NPLVCalculateButtonVisibility;
            set
            {
                _NPLVCalculateButtonVisibility = value;
                RaisePropertyChanged("NPLVCalculateButtonVisibility");
            }
        }

        /// <summary>
        /// 保存按钮显示隐藏
        /// </summary>
        public Visibility NPLVSaveButtonVisibility
        {
            get => _NPLVSaveButtonVisibility;
            set
            {
                _NPLVSaveButtonVisibility = value;
                RaisePropertyChanged("NPLVSaveButtonVisibility");
            }
        }

        /// <summary>
        /// 历史记录
        /// </summary>
        public IList<PLVRecordHistory> NPLVMyRecordsInfo
        {
            // Unlike the other properties, this setter raises no change notification, so bindings
            // are not told of a new list.
            get => NPLVMyRecords;
            set
            {
                NPLVMyRecords = value;
            }
        }

        /// <summary>
        /// 加载
        /// </summary>
        public async Task LoadNPLVMyRecordListBoxSouceAsync()
        {
            // Without a machine result there are no saved records to list, so the method leaves
            // the list and selection untouched.
            var result = CurrMachineParametersInfo;
            if (result == null)
                return;
            if (result.machineViewResult == null)
                return;

            var nPLVDatas = result.machineViewResult.NPLVDatas;

            if (nPLVDatas.Count > 0)
            {
                // The previous selection is read before the list is rebuilt, so it can be matched
                // against the new names.
                string selectitem = NPLVMyRecordListBoxSouceSelectItem;
                NPLVMyRecordListBoxSouce = new ObservableCollection<string>(nPLVDatas.Select(m => m.RecordName));
                // A blank entry at index 0 lets the box show no record. Real record names start at
                // index 1, which the Count > 0 check guarantees exists.
                NPLVMyRecordListBoxSouce.Insert(0, "");
                if (string.IsNullOrWhiteSpace(selectitem))
                {
                    NPLVMyRecordListBoxSouceSelectItem = NPLVMyRecordListBoxSouce[1];
                }
                else
                {
                    // The match is by exact string equality. If the old record is gone,
                    // FirstOrDefault yields null and LoadNPLVMyRecordData then finds no record and
                    // clears the panel.
                    NPLVMyRecordListBoxSouceSelectItem = NPLVMyRecordListBoxSouce.FirstOrDefault(m => m.Equals(selectitem));
                }
                LoadNPLVMyRecordData(NPLVMyRecordListBoxSouceSelectItem);
            }
            else if (_NPLVCaclData != null)
            {
                await NPLVCalcAsync(_NPLVCaclData.NormName);
            }
        }

        public ObservableCollection<string> NPLVMyRecordListBoxSouce
        {
            get
            {
                // Reading the list on an empty collection adds a blank entry first, so a bound box
                // never sees zero items. This assumes the backing field is not null.
                if (_NPLVMyRecordListBoxSouce.Count == 0)
                {
                    _NPLVMyRecordListBoxSouce.Add("");
                }
                return _NPLVMyRecordListBoxSouce;
            }
            set
            {
                _NPLVMyRecordListBoxSouce = value;
                RaisePropertyChanged("NPLVMyRecordListBoxSouce");
            }
        }

        public string NPLVMyRecordListBoxSouceSelectItem
        {
            get => _NPLVMyRecordListBoxSouceSelectItem;
            set
            {
                _NPLVMyRecordListBoxSouceSelectItem = value;
                RaisePropertyChanged("NPLVMyRecordListBoxSouceSelectItem");
            }
        }

        public DataPointCollection NPLVDataSeries
        {
            get => _NPLVDataSeries;
            set
            {
                _NPLVDataSeries = value;
                RaisePropertyChanged("NPLVDataSeries");
            }
        }

        public ObservableCollection<PLV> NPLVGridDataSource
        {
            get => _NPLVGridDataSource;
            set
            {
                _NPLVGridDataSource = value;
                RaisePropertyChanged("NPLVGridDataSource");
            }
        }

        /// <summary>
        /// 【需要计算类型】 综合部分负荷 下拉框 改变事件
        /// </summary>
        public ICommand NPLVColdListChangedCommand
        {
            // A new DelegateCommand is built on each read of the property. The handler reads the
            // selection from the sending ComboBox rather than from the bound property.
            get => new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>(arg =>
            {
                if ((arg.Sender as System.Windows.Controls.ComboBox).SelectedItem == null
                    || arg.Parameter == null) return;
                string NormName = (arg.Sender as System.Windows.Controls.ComboBox).SelectedItem.ToString();

                // The description and formula are set before the machine-result checks, so they
                // update even when no result exists.
                NPLVDesc = NormName;
                NPLVCalcDesc = GetNPLVCalcDesc(NormName);

                var result = CurrMachineParametersInfo;
                if (result == null)
                    return;
                if (result.machineViewResult == null)
                    return;
                var nPLVDatas = result.machineViewResult.NPLVDatas;
                // A record is looked up by norm name. With none found, LoadNPLVData(null) clears
                // the grid, chart and labels but keeps the formula text set just above.
                var nPLVData = nPLVDatas.FirstOrDefault(m => m.NormName.Equals(NormName));
                LoadNPLVData(nPLVData, false);
                if (nPLVData != null)
                    NPLVMyRecordListBoxSouceSelectItem = nPLVData.RecordName;
            });
        }

        /// <summary>
        /// Loads a saved record by its record name and then restores both norm selections stored
        /// with it, so the cooling and heating boxes follow the record.
        /// </summary>
        private void LoadNPLVMyRecordData(string RecordName)
        {
            var result = CurrMachineParametersInfo;
            if (result == null)
                return;
            if (result.machineViewResult == null)
                return;
            var nPLVDatas = result.machineViewResult.NPLVDatas;
            var NormName = GetNPLVNormName();
            var nPLVData = nPLVDatas.FirstOrDefault(m => m.RecordName.Equals(RecordName));

            LoadNPLVData(nPLVData, false);
            if (nPLVData != null)
            {
                NPLVColdListBoxSelectItem = nPLVData.CoolingSelectItem;
                NPLVHotListBoxSelectItem = nPLVData.HeatingSelectItem;
            }
        }
        /// <summary>
        /// 【我的记录】下拉列表 改变事件
        /// </summary>
        public ICommand NPLVMyRecordChangedCommand
        {
            get => new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>(arg =>
            {
                // Ignores events with no selected item or no command parameter, e.g. while the
                // list is being rebuilt.
                if ((arg.Sender as System.Windows.Controls.ComboBox).SelectedItem == null || arg.Parameter == null)
                    return;
                string value = (arg.Sender as System.Windows.Controls.ComboBox).SelectedItem.ToString();
                LoadNPLVMyRecordData(value);
            });
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="nplvdata"></param>
        /// <param name="cacl"></param>
        private void LoadNPLVData(MachineView.INPLVData nplvdata, bool cacl = false)
        {
            // While NPLVSaveCommand is writing a record, every reload that reaches this method
            // returns at once, so the data being saved is not overwritten mid-save.
            if (NPLVCaclSaveing)
                return;
            if (nplvdata != null)
            {
                // The old collection is cleared before being replaced, so a view still holding the
                // previous instance also ends up empty.
                NPLVGridDataSource.Clear();

                // Rows go through CopyPLV, and chart points are rebuilt as new DataPoint objects
                // from X and Y, so edits in the view do not reach the stored record's own point
                // objects.
                NPLVGridDataSource = new ObservableCollection<PLV>(nplvdata.pLVs.Select(CopyPLV));

                NPLVDataSeries.Clear();
                NPLVDataSeries = new DataPointCollection(nplvdata.dataPoints.Select(m => new DataPoint()
                {
                    XValue = m.XValue,
                    YValue = m.YValue
                }));

                NPLVStandardName = nplvdata.PLVStandardName;
                NPLVKWKW = nplvdata.KWKW;
                NPLVKWTON = nplvdata.KWTON;
                NPLVCalcDesc = nplvdata.PLVCalcDesc;
                NPLVDesc = nplvdata.IPLVDesc;
            }
            else
            {
                // With no record, the grid, chart and numeric labels are emptied and the record
                // selection is set to the blank entry. NPLVCalcDesc and NPLVDesc are left as they
                // are.
                NPLVDataSeries.Clear();
                NPLVGridDataSource.Clear();
                NPLVStandardName = "";
                NPLVKWKW = "";
                NPLVKWTON = "";
                NPLVMyRecordListBoxSouceSelectItem = "";
            }
        }

        /// <summary>
        /// Heating uses the heating list's selection; every other working condition uses the
        /// cooling list's.
        /// </summary>
        private string GetNPLVNormName()
        {
            string normName = NPLVColdListBoxSelectItem;
            if (NPLVWorkingCondition == EnumConditionModel.Heating)
            {
                normName = NPLVHotListBoxSelectItem;
            }
            return normName;
        }
        /// <summary>
        /// 【需要计算类型】 计算按钮 时间
        /// </summary>
        public ICommand NPLVCalcCommand
        {
            // The async lambda is async void to the command, so exceptions are caught and logged
            // here instead of escaping to the caller.
            get => new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>(async (arg) =>
            {
                var result = CurrMachineParametersInfo;
                if (result == null)
                    return;
                if (result.machineViewResult == null)
                    return;

                try
                {
                    string normName = GetNPLVNormName();
                    await NPLVCalcAsync(normName);
                }
                catch (Exception ex)
                {
                    _log.Error(ex.Message, ex);
                }
            });
        }

        /// <summary>
        /// 【需要计算类型】 保存按钮事件
        /// </summary>
        public ICommand NPLVSaveCommand
        {
            get => new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>(arg =>
            {
                // Saving needs a completed calculation whose norm name equals the currently
                // selected norm; otherwise the command does nothing.
                if (_NPLVCaclData == null)
                    return;
                var result = CurrMachineParametersInfo;
                if (result == null)
                    return;
                if (result.machineViewResult == null)
                    return;
                var NPLVDatas = result.machineViewResult.NPLVDatas;
                string normName = GetNPLVNormName();
                if (!_NPLVCaclData.NormName.Equals(normName))
                    return;
                // A saved record for this norm is removed first, so NPLVDatas holds at most one
                // record per norm name after each save.
                var NPLVData = NPLVDatas.FirstOrDefault(m => m.NormName == normName);
                if (NPLVData != null)
                    NPLVDatas.Remove(NPLVData);

                // The flag blocks LoadNPLVData while the selection and lists change below. It is
                // cleared only at the end, so an exception in between would leave it set.
                NPLVCaclSaveing = true;
                string path = GetSaveCurveJpgPath("NPLV", normName);
                // Saving the chart image is tried once more if the first attempt reports failure.
                // The chart comes from the control captured by LoadedCommandNPLV, so that command
                // must have run first.
                if (!Utility.CreateImage.SaveImageByChart(_nPLVUserControl._chart, path))
                    Utility.CreateImage.SaveImageByChart(_nPLVUserControl._chart, path);

                // The record name is the norm name itself, which keeps the record list and the
                // norm lookup in NPLVColdListChangedCommand in step.
                _NPLVCaclData.RecordName = normName;
                _NPLVCaclData.ImagePath = path;
                NPLVDatas.Add(_NPLVCaclData);
                // A norm name is added to the record list only when new. The report check list is
                // rebuilt only then, since re-saving an existing norm keeps the same names.
                if (!NPLVMyRecordListBoxSouce.Contains(normName))
                {
                    NPLVMyRecordListBoxSouce.Add(normName);
                    LoadReportNPLVCheckListBoxSouce();
                }
                NPLVMyRecordListBoxSouceSelectItem = normName;
                NPLVCaclSaveing = false;
            });
        }

        public ICommand LoadedCommandNPLV
        {
            get => new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>(arg =>
            {
                // Keeps the hosting NPLVUserControl so the save command can render its chart to an
                // image.
                _nPLVUserControl = arg.Sender as NPLVUserControl;
            });
        }



        #endregion

        #region 负荷曲线图

        public bool IsReadCS
        {
            get { return isReadCS; }
            set
            {
                isReadCS = value;
                RaisePropertyChanged("IsReadCS");
            }
        }


        #region

        public Visibility LoadLineCalculateButtonVisibility
        {
            get => _LoadLineCalculateButtonVisibility;
            set
            {
                _LoadLineCalculateButtonVisibility = value;
                RaisePropertyChanged("LoadLineCalculateButtonVisibility");
            }
        }

        public Visibility LoadLineSaveButtonVisibility
        {
            get => _LoadLineSaveButtonVisibility;
            set
            {
                _LoadLineSaveButtonVisibility = value;
                RaisePropertyChanged("LoadLineSaveButtonVisibility");
            }
        }

        public Visibility LoadLineDeleteButtonVisibility
        {
            get => _LoadLineDeleteButtonVisibility;
            set
            {
                _LoadLineDeleteButtonVisibility = value;
                RaisePropertyChanged("LoadLineDeleteButtonVisibility");
            }
        }

        /// <summary>
        ///  【负荷曲线】历史记录
        /// </summary>
        public IList<LoadLineRecordHistory> loadLineMyRecordsInfo
        {
            get => loadLineMyRecords;
            set
            {
                loadLineMyRecords = value;
                // Assigning the history immediately rebuilds the load-curve record list from the
                // machine result.
                LoadloadLineMyRecordListBoxSouce();
            }
        }

        /// <summary>
        /// 加载
        /// </summary>
        public void LoadloadLineMyRecordListBoxSouce()
        {
            var result = CurrMachineParametersInfo;
            if (result == null)
                return;
            if (result.machineViewResult == null)
                return;

            var loadLineDatas = result.machineViewResult.LoadLineDatas;
            // Text and Key are both the record name. The previous selection is matched by Key and
            // falls back to the first record if it is not found.
            if (loadLineDatas.Count > 0)
            {
                var selectitem = LoadLineMyRecordListBoxSouceSelectItem;
                LoadLineMyRecordListBoxSouce = new System.Windows.FreezableCollection<CustomData>(loadLineDatas.Select(m => new CustomData()
                {
                    Text = m.RecordName,
                    Key = m.RecordName
                }));
                // With no earlier selection, the first record is chosen; the Count > 0 check above
                // ensures index 0 exists.
                if (selectitem == null)
                {
                    LoadLineMyRecordListBoxSouceSelectItem = LoadLineMyRecordListBoxSouce[0];
                }
                else
                {
                    LoadLineMyRecordListBoxSouceSelectItem = LoadLineMyRecordListBoxSouce.FirstOrDefault(m => m.Key == selectitem.Key) ?? LoadLineMyRecordListBoxSouce[0];
                }
                // The default text and the loaded list both follow the chosen record's name.
                LoadLineMyRecordSelectItemDefaultText = LoadLineMyRecordListBoxSouceSelectItem.Text;
                LoadLoadLineMyRecordList(LoadLineMyRecordListBoxSouceSelectItem.Text);
            }
            else
            {
                // With no saved curves, the latest calculated curve is shown instead, when one
                // exists.
                if (_loadLinecalcdata != null)
                {
                    LoadLoadLineData(_loadLinecalcdata, false);
                }
            }

        }

        /// <summary>
        /// 【负荷曲线】历史记录数据绑定
        /// </summary>
        public System.Windows.FreezableCollection<CustomData> LoadLineMyRecordListBoxSouce
        {
            get => _LoadLineMyRecordListBoxSouce;
            set
            {
                _LoadLineMyRecordListBoxSouce = value;
                RaisePropertyChanged("LoadLineMyRecordListBoxSouce");
            }
        }

        /// <summary>
        /// 【负荷曲线】命名下拉框 被选择的值。
        /// </summary>
        public CustomData LoadLineMyRecordListBoxSouceSelectItem
        {
            get => _LoadLineMyRecordListBoxSouceSelectItem;
            set
            {
                _LoadLineMyRecordListBoxSouceSelectItem = value;
                RaisePropertyChanged("LoadLineMyRecordListBoxSouceSelectItem");
            }
        }

        public string LoadLineMyRecordSelectItemDefaultText
        {
            get => _LoadLineMyRecordSelectItemDefaultText;
            set
            {
                _LoadLineMyRecordSelectItemDefaultText = value;
                RaisePropertyChanged("LoadLineMyRecordSelectItemDefaultText");
            }
        }

        /// <summary>
        /// 负荷曲线【命名】的名称
        /// </summary>
        public string LoadLineMyRecordName
        {
            get => _LoadLineMyRecordName;
            set
            {
                _LoadLineMyRecordName = value;
                RaisePropertyChanged("LoadLineMyRecordName");
            }
        }

        public ICommand GridCellEditEndingCommand
        {
            get => new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>(async (arg) =>
            {
                // Edits are ignored while the load curve is being loaded, so programmatic grid
                // fills do not trigger recalculation.
                if (IsLoadLineLoading)
                    return;
                var sender = arg.Sender as DataGrid;
                DataGridCellEditEndingEventArgs cellArg = arg.EventArgs as DataGridCellEditEndingEventArgs;
                // Columns with an empty SortMemberPath are not mapped here and are left to other
                // handling.
                if (cellArg.Column.SortMemberPath.Equals(""))//需要单独处理
                    return;

                string editResult = (cellArg.EditingElement as TextBox).Text;
                string stringFormat = string.Empty;
                // Cooling capacity is read before the edit is applied. A "-" here means the row
                // has no capacity, and then no recalculation follows.
                string coolingCapacity = (cellArg.Row.Item as PLV).CoolingCapacity;

                //启动出水温度
                if (cellArg.Column.SortMemberPath.ToLower().Equals("OutletWaterTemperature".ToLower()))
                {
                    string OutletWaterTemperature = (cellArg.Row.Item as PLV).OutletWaterTemperature;
                    (cellArg.Row.Item as PLV).OutletWaterTemperature = editResult;

                }

                //启动流量
                if (cellArg.Column.SortMemberPath.ToLower().Equals("VolumeFlow".ToLower()))
                {
                    string VolumeFlow = (cellArg.Row.Item as PLV).VolumeFlow;
                    (cellArg.Row.Item as PLV).VolumeFlow = editResult;
                }

                //启动外温
                if (cellArg.Column.SortMemberPath.ToLower().Equals("AmbientTemperature".ToLower()))
                {
                    string ambientTemperature = (cellArg.Row.Item as PLV).AmbientTemperature;
                    (cellArg.Row.Item as PLV).AmbientTemperature = editResult;
                }

                //启动负载
                if (cellArg.Column.SortMemberPath.ToLower().Equals("load".ToLower()))
                {
                    // The 100 % load row is fixed: the editor text is put back to "100" and the
                    // handler stops without recalculating.
                    if ((cellArg.Row.Item as PLV).load == "100")
                    {
                        (cellArg.EditingElement as TextBox).Text = "100";
                        return;
                    }
                    string load = (cellArg.Row.Item as PLV).load;
                    (cellArg.Row.Item as PLV).load = editResult;
                }
                // Recalculation runs after any of the mapped columns changes, as long as the row's
                // capacity was not "-".
                if (!coolingCapacity.Equals("-"))
                {
                    await LoadLineCalcValueAsync();
                }
            });
        }

        public DataPointCollection LoadLineataSeries
        {
            get => _LoadLineataSeries;
            set
            {
                _LoadLineataSeries = value;
                RaisePropertyChanged("LoadLineataSeries");
            }
        }

        public EnumConditionModel LoadLineModelIndex
        {
            get => _LoadLineModelIndex;
            set
            {
                _LoadLineModelIndex = value;
                RaisePropertyChanged("LoadLineModelIndex");
            }
        }

        public Visibility LoadLineModelCoolingVisibility
        {
            get => _LoadLineModelCoolingVisibility;
            set
            {
                _LoadLineModelCoolingVisibility = value;
                RaisePropertyChanged("LoadLineModelCoolingVisibility");
            }
        }

        public Visibility LoadLineModelHeatingVisibility
        {
            get => _LoadLineModelHeatingVisibility;
            set
            {
                _LoadLineModelHeatingVisibility = value;
                RaisePropertyChanged("LoadLineModelHeatingVisibility");
            }
        }

        public EnumLoadSetting LoadSetting
        {
            get => _LoadSetting;
            set
            {
                _LoadSetting = value;
                RaisePropertyChanged("LoadSetting");
                // Each assignment first makes the load column read-only; only Loadpoints makes it
                // editable again.
                Internationalization.LoadLineColnumIsReadOnly.LoadIsReadOnly = true;
                if (value == EnumLoadSetting.Incremental)
                {
                    if (IsLoadLineLoading)
                        return;
                    // The async init is started and not awaited, so the setter returns before
                    // InitIncrementalAsync finishes. It is skipped while loading.
                    new Func<Task>(async () =>
                    {
                        //切换表格显示
                        await InitIncrementalAsync();
                    }).Invoke();

                }
                else if (value == EnumLoadSetting.Loadpoints)
                {
                    // The read-only flag is cleared before the loading check. During loading the
                    // column becomes editable, but the table is not re-initialised.
                    new Func<Task>(async () =>
                    {
                        Internationalization.LoadLineColnumIsReadOnly.LoadIsReadOnly = false;
                        if (IsLoadLineLoading)
                            return;
                        //切换表格显示
                        await InitWatermarkAsync();
                    }).Invoke();
                }
            }
        }

        public int Incremental
        {
            get
            {
                return _incremental; ;
            }
            set
            {
                _incremental = value;
                RaisePropertyChanged("Incremental");
            }
        }

        public int Watermark
        {
            get
            {
                return _watermark; ;
            }
            set
            {
                _watermark = value;
                RaisePropertyChanged("Watermark");
            }
        }


        public EnumConsAssiSelection OutletWaterTemperatureType
        {
            get => _OutletWaterTemperatureType;
            set
            {
                _OutletWaterTemperatureType = value;
                RaisePropertyChanged("OutletWaterTemperatureType");
                //表格是否可读
                Internationalization.LoadLineColnumIsReadOnly.LeavingTemperatureIsReadOnly = true;
                if (value == EnumConsAssiSelection.Assignment)
                {
                    Internationalization.LoadLineColnumIsReadOnly.LeavingTemperatureIsReadOnly = false;
                }
            }
        }

        public EnumConsAssiSelection VolumeFlowType
        {
            get => _VolumeFlowType;
            set
            {
                _VolumeFlowType = value;
                RaisePropertyChanged("VolumeFlowType");

                //表格是否可读
                Internationalization.LoadLineColnumIsReadOnly.FlowRateIsReadOnly = true;

                if (EnumConsAssiSelection.Assignment == value)
                {
                    Internationalization.LoadLineColnumIsReadOnly.FlowRateIsReadOnly = false;
                }

            }
        }

        public EnumConsAssiSelection AmbientTemperatureType
        {
            get => _AmbientTemperatureType;
            set
            {
                _AmbientTemperatureType = value;
                RaisePropertyChanged("AmbientTemperatureType");
                //表格是否可读
                Internationalization.LoadLineColnumIsReadOnly.AmbientTemperatureDBIsReadOnly = true;
                // Decline mode applies the appointed temperature profile through AppointTempFun,
                // except while loading. The column then stays read-only.
                if (EnumConsAssiSelection.Decline == value)
                {
                    if (IsLoadLineLoading)
                        return;
                    AppointTempFun();
                }
                // Only Assignment unlocks the ambient-temperature column for manual edits.
                if (EnumConsAssiSelection.Assignment == value)
                {
                    Internationalization.LoadLineColnumIsReadOnly.AmbientTemperatureDBIsReadOnly = false;
                }
            }
        }


        /// <summary>
        /// 每锋值温度
        /// </summary>
        public string AppointTemperature
        {
            get => _appointTemperature;
            set
            {
                _appointTemperature = value;
                RaisePropertyChanged("AppointTemperature");
            }
        }

        /// <summary>
        /// /每锋值负荷
        /// </summary>
        public string AppointLoad
        {
            get => _appointLoad;
            set
            {
                _appointLoad = value;
                RaisePropertyChanged("AppointLoad");
            }
        }

        /// <summary>
        /// 大小
        /// 增幅
        /// </summary>
        public int LoadLineMarkerSize
        {
            get => _LoadLineMarkerSize;
            set
            {
                _LoadLineMarkerSize = value;
                RaisePropertyChanged("LoadLineMarkerSize");
            }
        }

        /// <summary>
        /// 间距
        /// </summary>
        public int LoadLineInterval
        {
            get => _LoadLineInterval;
            set
            {
                _LoadLineInterval = value;
                RaisePropertyChanged("LoadLineInterval");
            }
        }

        #region 根据X值计算Y值 插补公式函数

        /// <summary>
        /// 根据X值计算Y值公式函数
        /// </summary>
        /// <param name="x">当前X坐标</param>
        /// <param name="x_0">第一个坐标点X值</param>
        /// <param name="y_0">第一个坐标点Y值</param>
        /// <param name="x_1">第二个坐标点X值</param>
        /// <param name="y_1">第二个坐标点Y值</param>
        /// <returns></returns>
        private decimal GetlinearTemperature(decimal x, decimal x_0, decimal y_0, decimal x_1, decimal y_1)
        {
            // Two-point linear interpolation written in Lagrange form. Example: x=5 between (0,10)
            // and (10,20) gives (5-10)/(0-10)*10 + (5-0)/(10-0)*20 = 5 + 10 = 15. Equal x_0 and
            // x_1 make the decimal division throw DivideByZeroException.
            return (x - x_1) / (x_0 - x_1) * y_0 + (x - x_0) / (x_1 - x_0) * y_1;
        }


        #endregion


        #endregion
        #endregion

    }
}
