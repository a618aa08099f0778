namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    /// <summary>
    /// 用来绘浏览图的坐标类
    /// </summary>
    public class DataSeries
    {
        /// <summary>
        /// Y轴坐标
        /// </summary>
        public double YValue { get; set; }

        /// <summary>
        /// X轴坐标
        /// </summary>
        public object XValue { get; set; }
    }
}
