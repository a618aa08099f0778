/*
 * Holds one print row of hydraulic module cells for report export, each as a TCellData<string>
 * property.
 */
using AirCooledProductSelectSystem.Models.Project.MachineView;

namespace AirCooledProductSelectSystem.NPOIUtil
{
    /// <summary>
    /// 水力模块打印类（扬程、水泵数量、水泵类型、机外余压、水泵功率、水管尺寸、电源输入）
    /// </summary>
    public class WaterpowerPrintClass
    {
        /// <summary>
        /// Each cell is created along with the object, so it is not null unless replaced.
        /// </summary>
        public TCellData<string> A { get; set; } = new TCellData<string>();
        public TCellData<string> B { get; set; } = new TCellData<string>();
        public TCellData<string> C { get; set; } = new TCellData<string>();
        public TCellData<string> D { get; set; } = new TCellData<string>();
        public TCellData<string> E { get; set; } = new TCellData<string>();
        public TCellData<string> F { get; set; } = new TCellData<string>();
        public TCellData<string> H { get; set; } = new TCellData<string>();
    }
}
