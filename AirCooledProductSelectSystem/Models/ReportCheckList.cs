using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.ViewModels;
using ALRITRA.ValueObjects;

namespace AirCooledProductSelectSystem.Models
{
    /// <summary>
    /// 报告Check列表
    /// </summary>
    public class ReportCheckListItem: NotificationObject
    {
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsCheck
        {
            get { return _IsCheck; }
            // Raising "IsCheck" lets bound check boxes follow changes made in code. The string
            // must match the property name to take effect.
            set { _IsCheck = value; RaisePropertyChanged("IsCheck"); }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        private bool _IsCheck;

        /// <summary>
        /// Text
        /// </summary>
        public string  Text { get; set; }

        /// <summary>
        /// Key
        /// </summary>
        public int Key { get; set; }

      
    }

}
