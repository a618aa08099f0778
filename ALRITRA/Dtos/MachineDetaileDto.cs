namespace ALRITRA.Dtos
{
    /// <summary>
    /// 机组详情
    /// </summary>
    public class MachineDetaileDto
    {
        #region ***  属性  ***
        /// <summary>
        /// 制热环境温度
        /// </summary>
        /// <remarks>用于在工程界面显示环境温度</remarks>
        public string HeatingAmbientTemperature { get; set; }

        /// <summary>
        /// 制热选择条件 - 热水出水温度
        /// </summary>
        /// <remarks>用于在工程界面显示出水温度</remarks>
        public string HeatingWaterTemperature { get; set; }
        #endregion
    }
}
