/*
 * Holds the bindable state for a hydraulic module view: list sources with their chosen items for
 * lift, pump count and pump type; string results such as pressure, power and pipe size; and the
 * axis labels, bounds and data series for two charts. Every property with a backing field stores
 * the value and then calls RaisePropertyChanged from NotificationObject with its own name, so a
 * bound view refreshes when a whole value or collection is replaced. The two image-path properties
 * are plain auto-properties and raise no notification, so they should be set before a view reads
 * them. List sources and chart series start as empty instances, while the selected items and most
 * result strings start null.
 */
using AirCooledProductSelectSystem.Basics.Models;
using ALRITRA.ValueObjects;
using System.Collections.ObjectModel;
using Visifire.Charts;

namespace AirCooledProductSelectSystem.Models.Project.BindModels
{
    /// <summary>
    /// 水力模块UI绑定
    /// </summary>
    public class UIMachineHydraulicModule : NotificationObject
    {
        /// <summary>
        /// Starting with an empty collection lets a view bind before any options are loaded. Items
        /// added later raise the ObservableCollection's own change events, whereas replacing the
        /// whole collection goes through this setter's notification.
        /// </summary>
        private ObservableCollection<KeyValues<string>> _liftListBoxSouce = new ObservableCollection<KeyValues<string>>();

        /// <summary>
        /// 扬程
        /// </summary>
        public ObservableCollection<KeyValues<string>> liftListBoxSouce
        {
            get { return _liftListBoxSouce; }
            set { _liftListBoxSouce = value; RaisePropertyChanged("liftListBoxSouce"); }
        }

        /// <summary>
        /// Null until a selection is made or assigned. The setter does not check that the item
        /// belongs to liftListBoxSouce.
        /// </summary>
        private KeyValues<string> _liftListBoxSouceSelectItem;

        /// <summary>
        /// 扬程选择项
        /// </summary>
        public KeyValues<string> liftListBoxSouceSelectItem
        {
            get { return _liftListBoxSouceSelectItem; }
            set { _liftListBoxSouceSelectItem = value; RaisePropertyChanged("liftListBoxSouceSelectItem"); }
        }

        /// <summary>
        /// Uses KeyValues&lt;int&gt; where the lift and pump-type sources use
        /// KeyValues&lt;string&gt;. The selected-item property below must use the same type
        /// argument.
        /// </summary>
        private ObservableCollection<KeyValues<int>> _NumberOfPumpsListBoxSouce = new ObservableCollection<KeyValues<int>>();
        /// <summary>
        /// 水泵数量
        /// </summary>
        public ObservableCollection<KeyValues<int>> NumberOfPumpsListBoxSouce
        {
            get { return _NumberOfPumpsListBoxSouce; }
            set { _NumberOfPumpsListBoxSouce = value; RaisePropertyChanged("NumberOfPumpsListBoxSouce"); }
        }
        private KeyValues<int> _NumberOfPumpsListBoxSouceSelectItem;

        /// <summary>
        /// 水泵数量选择项
        /// </summary>
        public KeyValues<int> NumberOfPumpsListBoxSouceSelectItem
        {
            get { return _NumberOfPumpsListBoxSouceSelectItem; }
            set { _NumberOfPumpsListBoxSouceSelectItem = value; RaisePropertyChanged("NumberOfPumpsListBoxSouceSelectItem"); }
        }


        /// <summary>
        /// The pump-type list and its selection work like the lift pair: an empty collection at the
        /// start, and a selection that stays null until set.
        /// </summary>
        private ObservableCollection<KeyValues<string>> _PumpTypeListBoxSouce = new ObservableCollection<KeyValues<string>>();

        /// <summary>
        /// 水泵类型
        /// </summary>
        public ObservableCollection<KeyValues<string>> PumpTypeListBoxSouce
        {
            get { return _PumpTypeListBoxSouce; }
            set { _PumpTypeListBoxSouce = value; RaisePropertyChanged("PumpTypeListBoxSouce"); }
        }

        private KeyValues<string> _PumpTypeListBoxSouceSelectItem;

        /// <summary>
        /// 水泵类型选择项
        /// </summary>
        public KeyValues<string> PumpTypeListBoxSouceSelectItem
        {
            get { return _PumpTypeListBoxSouceSelectItem; }
            set { _PumpTypeListBoxSouceSelectItem = value; RaisePropertyChanged("PumpTypeListBoxSouceSelectItem"); }
        }

        /// <summary>
        /// Results are stored as strings, so number formatting and any unit text are whatever the
        /// assigner provides. No parsing or range check happens here.
        /// </summary>
        private string _ExternalResidualPressure;
        /// <summary>
        /// 机外余压Pa
        /// </summary>
        public string ExternalResidualPressure
        {
            get { return _ExternalResidualPressure; }
            set { _ExternalResidualPressure = value; RaisePropertyChanged("ExternalResidualPressure"); }
        }
        private string _PumpPower;
        /// <summary>
        /// 水泵功率
        /// </summary>
        public string PumpPower
        {
            get { return _PumpPower; }
            set { _PumpPower = value; RaisePropertyChanged("PumpPower"); }
        }
        private string _WaterPipeSize;
        /// <summary>
        /// 管道口径
        /// </summary>
        public string WaterPipeSize
        {
            get { return _WaterPipeSize; }
            set { _WaterPipeSize = value; RaisePropertyChanged("WaterPipeSize"); }
        }
        private string _PowerInput;
        /// <summary>
        /// 轴功率Kw
        /// </summary>
        public string PowerInput
        {
            get { return _PowerInput; }
            set { _PowerInput = value; RaisePropertyChanged("PowerInput"); }
        }


        /// <summary>
        /// The backing field is spelled _LifHhead, but the notified name is LiftHead, matching the
        /// property. It starts as an empty string, unlike the other result fields, so readers get
        /// "" rather than null until something is assigned.
        /// </summary>
        private string _LifHhead = "";
        /// <summary>
        /// 扬程
        /// </summary>
        public string LiftHead
        {
            get { return _LifHhead; }
            set { _LifHhead = value; RaisePropertyChanged("LiftHead"); }
        }

        #region 机外有效静压范围图 
        /// <summary>
        /// 机外有效静压范围图 X轴文本
        /// </summary>
        private string _OutsidePressureAxesXLabel = "水流量(m³/h)";
        /// <summary>
        /// Axis captions are fixed defaults held in this model and are not read from
        /// ButtonFromResource, so they change only when assigned here.
        /// </summary>
        public string OutsidePressureAxesXLabel
        {
            get { return _OutsidePressureAxesXLabel; }
            set { _OutsidePressureAxesXLabel = value; RaisePropertyChanged("OutsidePressureAxesXLabel"); }
        }
        /// <summary>
        /// 机外有效静压范围图 Y轴文本
        /// </summary>
        private string _OutsidePressureAxesYLabel = "机外有效静压(KPa)";
        public string OutsidePressureAxesYLabel
        {
            get { return _OutsidePressureAxesYLabel; }
            set { _OutsidePressureAxesYLabel = value; RaisePropertyChanged("OutsidePressureAxesYLabel"); }
        }
        /// <summary>
        /// X轴的最小值
        /// </summary>
        private int _OutsidePresXMinimum = 0;
        /// <summary>
        /// Axis bounds and steps are ints defaulting to 0, 100 and 1, so both axes initially span 0
        /// to 100 in 100 steps. Fractional limits cannot be expressed.
        /// </summary>
        public int OutsidePresXMinimum
        {
            get { return _OutsidePresXMinimum; }
            // The setters accept any int. Keeping the minimum below the maximum and the interval
            // positive is left to the code that assigns them.
            set { _OutsidePresXMinimum = value; RaisePropertyChanged("OutsidePresXMinimum"); }
        }
        /// <summary>
        /// X轴的最大值
        /// </summary>
        private int _OutsidePresXMaximum = 100;
        public int OutsidePresXMaximum
        {
            get { return _OutsidePresXMaximum; }
            set { _OutsidePresXMaximum = value; RaisePropertyChanged("OutsidePresXMaximum"); }
        }
        /// <summary>
        /// X轴的值间隔
        /// </summary>
        private int _OutsidePresXInterval = 1;
        public int OutsidePresXInterval
        {
            get { return _OutsidePresXInterval; }
            set { _OutsidePresXInterval = value; RaisePropertyChanged("OutsidePresXInterval"); }
        }
        /// <summary>
        /// Y轴的最小值
        /// </summary>
        private int _OutsidePresYMinimum = 0;
        public int OutsidePresYMinimum
        {
            get { return _OutsidePresYMinimum; }
            set { _OutsidePresYMinimum = value; RaisePropertyChanged("OutsidePresYMinimum"); }
        }

        /// <summary>
        /// Y轴的最大值
        /// </summary>
        private int _OutsidePresYMaximum = 100;
        public int OutsidePresYMaximum
        {
            get { return _OutsidePresYMaximum; }
            set { _OutsidePresYMaximum = value; RaisePropertyChanged("OutsidePresYMaximum"); }
        }
        /// <summary>
        /// Y轴的值间隔
        /// </summary>
        private int _OutsidePresYInterval = 1;
        public int OutsidePresYInterval
        {
            get { return _OutsidePresYInterval; }
            set { _OutsidePresYInterval = value; RaisePropertyChanged("OutsidePresYInterval"); }
        }
        /// <summary>
        /// 机外有效静压范围图X Y轴背景图（用于标准版）
        /// </summary>
        public string WaterModelImagePath { get; set; }

        /// <summary>
        ///机外有效静压范围图——当前机型在标准配置下的数据线（用于标准版）
        /// </summary>
        private DataPointCollection _WaterModelStandardDataSeries = new DataPointCollection();
        /// <summary>
        /// Standard, high and super-high are kept as three separate series so each line can be
        /// bound on its own. Replacing one notifies only that property's name.
        /// </summary>
        public DataPointCollection WaterModelStandardDataSeries
        {
            get { return _WaterModelStandardDataSeries; }
            set { _WaterModelStandardDataSeries = value; RaisePropertyChanged("WaterModelStandardDataSeries"); }
        }

        /// <summary>
        /// 机外有效静压范围图——当前机型在高效配置下的数据线（用于标准版）
        /// </summary>
        private DataPointCollection _WaterModelHighDataSeries = new DataPointCollection();
        public DataPointCollection WaterModelHighDataSeries
        {
            get { return _WaterModelHighDataSeries; }
            set { _WaterModelHighDataSeries = value; RaisePropertyChanged("WaterModelHighDataSeries"); }
        }

        /// <summary>
        /// 机外有效静压范围图——当前机型在超高效配置下的数据线（用于标准版）
        /// </summary>
        private DataPointCollection _WaterModelSuperHighDataSeries = new DataPointCollection();
        public DataPointCollection WaterModelSuperHighDataSeries
        {
            get { return _WaterModelSuperHighDataSeries; }
            set { _WaterModelSuperHighDataSeries = value; RaisePropertyChanged("WaterModelSuperHighDataSeries"); }
        }
        #endregion

        #region 扬程范围图
        /// <summary>
        /// 扬程范围图 X轴文本
        /// </summary>
        private string _WaterModelLiftAxesXLabel = "水流量(m³/h)";
        /// <summary>
        /// This chart has its own label, bound and series properties, independent of the pressure
        /// chart above. For example, changing OutsidePresXMaximum does not affect LiftXMaximum.
        /// </summary>
        public string WaterModelLiftAxesXLabel
        {
            get { return _WaterModelLiftAxesXLabel; }
            set { _WaterModelLiftAxesXLabel = value; RaisePropertyChanged("WaterModelLiftAxesXLabel"); }
        }
        /// <summary>
        /// 扬程范围图 Y轴文本
        /// </summary>
        private string _WaterModelLiftAxesYLabel = "扬尘(m)";
        public string WaterModelLiftAxesYLabel
        {
            get { return _WaterModelLiftAxesYLabel; }
            set { _WaterModelLiftAxesYLabel = value; RaisePropertyChanged("WaterModelLiftAxesYLabel"); }
        }
        /// <summary>
        /// X轴的最小值
        /// </summary>
        private int _LiftXMinimum = 0;
        /// <summary>
        /// The defaults match the pressure chart: 0 to 100 with an interval of 1 on each axis.
        /// </summary>
        public int LiftXMinimum
        {
            get { return _LiftXMinimum; }
            set { _LiftXMinimum = value; RaisePropertyChanged("LiftXMinimum"); }
        }
        /// <summary>
        /// X轴的最大值
        /// </summary>
        private int _LiftXMaximum = 100;
        public int LiftXMaximum
        {
            get { return _LiftXMaximum; }
            set { _LiftXMaximum = value; RaisePropertyChanged("LiftXMaximum"); }
        }
        /// <summary>
        /// X轴的值间隔
        /// </summary>
        private int _LiftXInterval = 1;
        public int LiftXInterval
        {
            get { return _LiftXInterval; }
            set { _LiftXInterval = value; RaisePropertyChanged("LiftXInterval"); }
        }
        /// <summary>
        /// Y轴的最小值
        /// </summary>
        private int _LiftYMinimum = 0;
        public int LiftYMinimum
        {
            get { return _LiftYMinimum; }
            set { _LiftYMinimum = value; RaisePropertyChanged("LiftYMinimum"); }
        }

        /// <summary>
        /// Y轴的最大值
        /// </summary>
        private int _LiftYMaximum = 100;
        public int LiftYMaximum
        {
            get { return _LiftYMaximum; }
            set { _LiftYMaximum = value; RaisePropertyChanged("LiftYMaximum"); }
        }
        /// <summary>
        /// Y轴的值间隔
        /// </summary>
        private int _LiftYInterval = 1;
        public int LiftYInterval
        {
            get { return _LiftYInterval; }
            set { _LiftYInterval = value; RaisePropertyChanged("LiftYInterval"); }
        }

        /// <summary>
        /// 扬程范围图X Y轴背景图
        /// </summary>
        public string LeftImagePath { get; set; }

        /// <summary>
        /// 扬程范围图——当前机型在标准配置下的数据线
        /// </summary>
        private DataPointCollection _WaterModelLiftStandardDataSeries = new DataPointCollection();
        /// <summary>
        /// Each series starts as an empty DataPointCollection, so a binding sees an empty
        /// collection rather than null before data is filled in.
        /// </summary>
        public DataPointCollection WaterModelLiftStandardDataSeries
        {
            get { return _WaterModelLiftStandardDataSeries; }
            set { _WaterModelLiftStandardDataSeries = value; RaisePropertyChanged("WaterModelLiftStandardDataSeries"); }
        }

        /// <summary>
        /// 扬程范围图——当前机型在高效配置下的数据线
        /// </summary>
        private DataPointCollection _WaterModelLiftHighDataSeries = new DataPointCollection();
        public DataPointCollection WaterModelLiftHighDataSeries
        {
            get { return _WaterModelLiftHighDataSeries; }
            set { _WaterModelLiftHighDataSeries = value; RaisePropertyChanged("WaterModelLiftHighDataSeries"); }
        }

        /// <summary>
        /// 扬程范围图——当前机型在超高效配置下的数据线
        /// </summary>
        private DataPointCollection _WaterModelLiftSuperHighDataSeries = new DataPointCollection();
        /// <summary>
        /// This setter notifies only when the whole collection is replaced. Adding points to the
        /// existing collection does not pass through it.
        /// </summary>
        public DataPointCollection WaterModelLiftSuperHighDataSeries
        {
            get { return _WaterModelLiftSuperHighDataSeries; }
            set { _WaterModelLiftSuperHighDataSeries = value; RaisePropertyChanged("WaterModelLiftSuperHighDataSeries"); }
        }
        #endregion
    }
}
