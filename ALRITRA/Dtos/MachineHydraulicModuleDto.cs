namespace ALRITRA.Dtos
{
    /// <summary>
    /// 机组水力模块（右） - 水泵
    /// </summary>
    public class MachineHydraulicModuleDto
    {
        #region 自定义属性
        /// <summary>
        /// 扬程选择的值
        /// </summary>
        public string liftListBoxSouceSelectItem { get; set; }

        /// <summary>
        /// 台数选择的值
        /// </summary>
        public int NumberOfPumpsListBoxSouceSelectItem { get; set; }

        /// <summary>
        /// 水泵类型选择的值
        /// </summary>
        public string PumpTypeListBoxSouceSelectItem { get; set; }

        /// <summary>
        /// 左边的图片
        /// </summary>
        public string LeftImagePath { get; set; }

        /// <summary>
        /// 室外压头的图片
        /// </summary>
        public string OutsidePressureImagePath { get; set; }
        #endregion
    }
}
