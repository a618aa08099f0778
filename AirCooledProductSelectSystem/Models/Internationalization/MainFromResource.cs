/*
 * Holds the main screen's texts as static string properties with Chinese defaults. These cover
 * recent browsing, project information fields, the selection tabs and input-validation messages.
 * Setters store the raw value and raise this class's own StaticPropertyChanged with the property
 * name. Several getters reshape the stored text on each read: one adds a leading plus sign,
 * several append a full-width colon, and F_OnlyEnterWords fills a placeholder with a fixed number.
 * What a binding displays can therefore differ from what was assigned.
 */
using System;

namespace AirCooledProductSelectSystem.Models.Internationalization
{
    /// <summary>
    /// 主界面的资源
    /// </summary>
    public class MainFromResource
    {
        /// <summary>
        /// Separate from the events of the other resource classes, so only changes to this class's
        /// texts arrive here, always with a null sender.
        /// </summary>
        public static event EventHandler<System.ComponentModel.PropertyChangedEventArgs> StaticPropertyChanged;
        public static void RegisterPropertyChanged(string PropertyName)
        {
            StaticPropertyChanged?.Invoke(null, new System.ComponentModel.PropertyChangedEventArgs(PropertyName));
        }

        private static string _F_RecentBrowsing = "最近浏览";
        public static string F_RecentBrowsing
        {
            get
            {
                return _F_RecentBrowsing;
            }
            set
            {
                // Stored and notified in that order, so a handler that reads the property sees the
                // new value.
                _F_RecentBrowsing = value;
                RegisterPropertyChanged("F_RecentBrowsing");
            }
        }

        
        private static string _F_ProjectInformation = "工程信息";
        public static string F_ProjectInformation
        {
            get
            {
                return _F_ProjectInformation;
            }
            set
            {
                _F_ProjectInformation = value;
                RegisterPropertyChanged("F_ProjectInformation");
            }
        }

        private static string _F_NewModelSelection = "新增选型";
        public static string F_NewModelSelection
        {
            get
            {
                // Prefixes a plus sign on every read, so the default reads back as +新增选型 and an
                // assigned text gets the same prefix.
                return "+"+_F_NewModelSelection;
            }
            set
            {
                _F_NewModelSelection = value;
                RegisterPropertyChanged("F_NewModelSelection");
            }
        }
        private static string _F_ProjctName = "工程名称：";
        public static string F_ProjctName
        {
            get
            {
                // Appends a full-width colon to the stored text on each read, so an assigned
                // "Name" reads back as "Name：". Feeding that result back into the setter adds a
                // second colon, because nothing strips one.
                return _F_ProjctName+"：";
            }
            set
            {
                _F_ProjctName = value;
                RegisterPropertyChanged("F_ProjctName");
            }
        }
        private static string _F_MainArea = "地区：";
        public static string F_MainArea
        {
            get
            {
                return _F_MainArea+ "：";
            }
            set
            {
                _F_MainArea = value;
                RegisterPropertyChanged("F_MainArea");
            }
        }
        private static string _F_Seller = "销售：";
        public static string F_Seller
        {
            get
            {
                // Same colon rule as F_ProjctName. A null assignment reads back as the colon
                // alone.
                return _F_Seller + "：";
            }
            set
            {
                _F_Seller = value;
                RegisterPropertyChanged("F_Seller");
            }
        }
        private static string _F_Supporter = "技术支持：";
        public static string F_Supporter
        {
            get
            {
                return _F_Supporter + "：";
            }
            set
            {
                _F_Supporter = value;
                RegisterPropertyChanged("F_Supporter");
            }
        }
        private static string _F_Remark = "备注：";
        public static string F_Remark
        {
            get
            {
                return _F_Remark + "：";
            }
            set
            {
                _F_Remark = value;
                RegisterPropertyChanged("F_Remark");
            }
        }
        private static string _F_SchemeAndSelection = "方案与选型";
        public static string F_SchemeAndSelection
        {
            get
            {
                return _F_SchemeAndSelection;
            }
            set
            {
                _F_SchemeAndSelection = value;
                RegisterPropertyChanged("F_SchemeAndSelection");
            }
        }

        private static string _F_DetailedInformation = "详细信息";
        public static string F_DetailedInformation
        {
            get
            {
                return _F_DetailedInformation;
            }
            set
            {
                _F_DetailedInformation = value;
                RegisterPropertyChanged("F_DetailedInformation");
            }
        }

        private static string _F_IPLV = "IPLV";
        public static string F_IPLV
        {
            get
            {
                // The default is a Latin abbreviation rather than Chinese, and it is returned
                // unchanged.
                return _F_IPLV;
            }
            set
            {
                _F_IPLV=value;
                RegisterPropertyChanged("F_IPLV");
            }
        }

        private static string _F_NPLV = "NPLV";
        public static string F_NPLV
        {
            get
            {
                return _F_NPLV;
            }
            set
            {
                _F_NPLV = value;
                RegisterPropertyChanged("F_NPLV");
            }
        }
        private static string _F_LoadLine = "Loadline";
        public static string F_LoadLine
        {
            get
            {
                return _F_LoadLine;
            }
            set
            {
                _F_LoadLine = value;
                RegisterPropertyChanged("F_LoadLine");
            }
        }
        private static string _F_WaterResistanceCurve = "水阻曲线";
        public static string F_WaterResistanceCurve
        {
            get
            {
                return _F_WaterResistanceCurve;
            }
            set
            {
                _F_WaterResistanceCurve = value;
                RegisterPropertyChanged("F_WaterResistanceCurve");
            }
        }
        private static string _F_HydraulicModule = "水力模块";
        public static string F_HydraulicModule
        {
            get
            {
                return _F_HydraulicModule;
            }
            set
            {
                _F_HydraulicModule = value;
                RegisterPropertyChanged("F_HydraulicModule");
            }
        }
        private static string _F_Drawing = "图纸";
        public static string F_Drawing
        {
            get
            {
                return _F_Drawing;
            }
            set
            {
                _F_Drawing = value;
                RegisterPropertyChanged("F_Drawing");
            }
        }

        private static string _F_Options = "选配项";
        public static string F_Options
        {
            get
            {
                return _F_Options;
            }
            set
            {
                _F_Options = value;
                RegisterPropertyChanged("F_Options");
            }
        }
        private static string _F_Report = "报告";
        public static string F_Report
        {
            get
            {
                return _F_Report;
            }
            set
            {
                _F_Report = value;
                RegisterPropertyChanged("F_Report");
            }
        }
        private static string _F_CannotBeEmpty = "不能为空!";
        public static string F_CannotBeEmpty
        {
            get
            {
                // A validation message returned exactly as stored, with no suffix and no null
                // handling.
                return _F_CannotBeEmpty;
            }
            set
            {
                 _F_CannotBeEmpty=value;
                RegisterPropertyChanged("F_CannotBeEmpty");
            }
        }
        private static string _F_Selection = "请选择!";
        public static string F_Selection
        {
            get
            {
                return _F_Selection;
            }
            set
            {
                _F_Selection = value;
                RegisterPropertyChanged("F_Selection");
            }
        }
        private static string _F_OnlyEnterWords = "最多只能输入{0}个字！!";
        public static string F_OnlyEnterWords
        {
            get
            {
                // Formats on every read with the fixed argument 7, so the default becomes
                // 最多只能输入7个字！!. The limit is written into the getter and is not stored with the
                // text.
                return string.Format(_F_OnlyEnterWords, 7);
            }
            set
            {
                // The stored value keeps its placeholder. Text without {0} is returned unchanged,
                // while a null value or one that refers to {1} makes the getter throw, because
                // string.Format receives only one argument.
                _F_OnlyEnterWords = value;
                RegisterPropertyChanged("F_OnlyEnterWords");
            }
        }
    }
}
