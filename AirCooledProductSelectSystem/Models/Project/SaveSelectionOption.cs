using ALRITRA.Dtos;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 保存的选型选项：需求功率（单位和值）与选型工况
    /// </summary>
    public class SaveSelectionOption
    {
        /// <summary>
        /// 是否为当前（计选）的选项
        /// </summary>
        public bool Visable { get; set; }

        /// <summary>
        /// 需求功率：Key 为功率单位，Value 为数值
        /// </summary>
        public PowerOption Power { get; set; }

        /// <summary>
        /// 选型工况
        /// </summary>
        public SelectionWorkingConditionDto WorkingCondition { get; set; }

        /// <summary>
        /// 需求功率
        /// </summary>
        public class PowerOption
        {
            /// <summary>
            /// 功率单位
            /// </summary>
            public int Key { get; set; }

            /// <summary>
            /// 数值
            /// </summary>
            public string Value { get; set; }
        }
    }
}
