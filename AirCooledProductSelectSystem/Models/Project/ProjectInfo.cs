/*
 * Holds the project-level state of the selection screen: project name and path, sales area and
 * staff, a remark, the open tab and all tab items, version data and the chosen unit series. Most
 * setters store the value and raise a change notification under the property's name. versionInfo
 * and EngineeringUnit are plain properties, and versionInfo starts as an empty VersionInfoDto
 * rather than null. Assigning TabSelectItem also marks the detailed-view option that the item's
 * indices point to, so its flags are set before listeners hear about the change.
 */
using ALRITRA.Dtos;
using ALRITRA.ValueObjects;
using System;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 项目信息
    /// </summary>
    [Serializable]
    public class ProjectInfo : Basics.Models.NotificationObject
    {
        #region 字段

        private string _ProjectName;
        private string _FilePath;
        private KeyValues<string> _AreaName;
        private string _SalesMan;
        private string _TechnicalSupport;
        private string _Remark;

        /// <summary>
        /// _TabItemSelectIndex is the project's own index. It is separate from the
        /// TabItemSelectIndex on the ConditionalSelection item, which is the one the TabSelectItem
        /// setter checks.
        /// </summary>
        private ConditionalSelection _TabSelectItem;
        private int _TabItemSelectIndex;

        #endregion 字段

        #region 对外属性

        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName
        {
            get { return _ProjectName; }
            set { _ProjectName = value; RaisePropertyChanged("ProjectName"); }
        }

        /// <summary>
        /// 项目路径
        /// </summary>
        public string FilePath
        {
            get { return _FilePath; }
            set { _FilePath = value; RaisePropertyChanged("FilePath"); }
        }

        /// <summary>
        /// 销售区域
        /// </summary>
        public KeyValues<string> AreaName
        {
            get { return _AreaName; }
            set { _AreaName = value; RaisePropertyChanged("AreaName"); }
        }

        /// <summary>
        /// 销售员
        /// </summary>
        public string SalesMan
        {
            get { return _SalesMan; }
            set { _SalesMan = value; RaisePropertyChanged("SalesMan"); }
        }

        /// <summary>
        /// 技术员
        /// </summary>
        public string TechnicalSupport
        {
            get { return _TechnicalSupport; }
            set { _TechnicalSupport = value; RaisePropertyChanged("TechnicalSupport"); }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; RaisePropertyChanged("Remark"); }
        }

        /// <summary>
        /// td选项卡被选中的索引
        /// </summary>
        public int TabItemSelectIndex
        {
            get { return _TabItemSelectIndex; }
            set { _TabItemSelectIndex = value; RaisePropertyChanged("TabItemSelectIndex"); }
        }

        /// <summary>
        /// 选项卡Item内容
        /// </summary>
        public ConditionalSelection TabSelectItem
        {
            get { return _TabSelectItem; }
            set
            {
                // The value must not be null: the next line reads its TabItemSelectIndex, so a
                // null assignment throws before any notification is raised.
                _TabSelectItem = value;

                // Only items whose TabItemSelectIndex is 2 are touched. For those,
                // DetailedViewItemIndex 0 to 8 picks exactly one flag to set true; for example, 4
                // sets WaterResistanceCurveIsChecked and 8 sets ReportIsChecked. Any other index,
                // such as -1 or 9, changes nothing, and flags already true on the item are never
                // cleared here.
                if (_TabSelectItem.TabItemSelectIndex == 2)
                {
                    switch (_TabSelectItem.DetailedViewItemIndex)
                    {
                        case 0:
                            _TabSelectItem.DetailedInformationIsChecked = true;
                            break;
                        case 1:
                            _TabSelectItem.IPLVIsChecked = true;
                            break;
                        case 2:
                            _TabSelectItem.NPLVIsChecked = true;
                            break;
                        case 3:
                            _TabSelectItem.LoadLineIsChecked = true;
                            break;
                        case 4:
                            _TabSelectItem.WaterResistanceCurveIsChecked = true;
                            break;
                        case 5:
                            _TabSelectItem.WaterModelIsChecked = true;
                            break;
                        case 6:
                            _TabSelectItem.DrawingIsChecked = true;
                            break;
                        case 7:
                            _TabSelectItem.OptionalItemsIsChecked = true;
                            break;
                        case 8:
                            _TabSelectItem.ReportIsChecked = true;
                            break;
                        default:
                            break;
                    }
                }

                // Raised after the flags are set, so handlers that read TabSelectItem see the
                // updated flags.
                RaisePropertyChanged("TabSelectItem");
            }
        }

        /// <summary>
        /// Starts empty rather than null. Items added or removed are announced by the
        /// ObservableCollection itself, while the setter below announces only a whole replacement.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ConditionalSelection> _ConditionalSelectionSouce = new System.Collections.ObjectModel.ObservableCollection<ConditionalSelection>();

        /// <summary>
        /// 全部选项卡Item内容
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<ConditionalSelection> ConditionalSelectionSouce
        {
            get { return _ConditionalSelectionSouce; }
            set
            {
                _ConditionalSelectionSouce = value;

                RaisePropertyChanged("ConditionalSelectionSouce");
            }
        }

        /// <summary>
        /// 版本服务端获取数据
        /// </summary>
        public VersionInfoDto versionInfo { get; set; } = new VersionInfoDto();

        /// <summary>
        /// 系列对象
        /// </summary>
        public UnitGroupDto EngineeringUnit { get; set; }

        #endregion 对外属性
    }
}
