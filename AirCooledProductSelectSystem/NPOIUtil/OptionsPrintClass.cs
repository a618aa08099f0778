/*
 * Holds one print row of option cells for report export, each as a TCellData<string> property.
 */
using AirCooledProductSelectSystem.Models.Project.MachineView;

namespace AirCooledProductSelectSystem.NPOIUtil
{
    /// <summary>
    /// 选配项打印类（BMS 协议、防腐、水流开关、保温棉、弹簧减振器、显示屏、隔音箱、水侧承压、三相保护器）
    /// </summary>
    public class OptionsPrintClass
    {
        /// <summary>
        /// Each cell is created along with the object, so a cell is never null unless it is
        /// replaced; callers can set values without creating cells first.
        /// </summary>
        public TCellData<string> A { get; set; } = new TCellData<string>();
        public TCellData<string> C { get; set; } = new TCellData<string>();
        public TCellData<string> D { get; set; } = new TCellData<string>();
        public TCellData<string> E { get; set; } = new TCellData<string>();
        public TCellData<string> F { get; set; } = new TCellData<string>();
        public TCellData<string> G { get; set; } = new TCellData<string>();
        public TCellData<string> H { get; set; } = new TCellData<string>();
        public TCellData<string> I { get; set; } = new TCellData<string>();
        public TCellData<string> J { get; set; } = new TCellData<string>();
    }
}
