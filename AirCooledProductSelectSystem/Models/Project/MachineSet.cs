/*
 * Pairs a chosen unit model, held as a CustomData item, with how many of that model are wanted.
 * Both properties raise a change notification on every assignment, even when the new value equals
 * the old one.
 */
using AirCooledProductSelectSystem.CustomControls;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 机组集合
    /// </summary>
    public class MachineSet : Basics.Models.NotificationObject
    {
        #region 字段

        private CustomData _SelectMachineName;

        /// <summary>
        /// 已选择的机组型号
        /// </summary>
        public CustomData SelectMachineName
        {
            get { return _SelectMachineName; }
            set { _SelectMachineName = value; RaisePropertyChanged("SelectMachineName"); }
        }

        private int _Number;

        /// <summary>
        /// 机组型号对应数量
        /// </summary>
        public int Number
        {
            get { return _Number; }
            set { _Number = value; RaisePropertyChanged("Number"); }
        }
        #endregion
    }
}
