/*
 * Groups eight TCellData<string> slots, A through H, into one object that other code can fill and
 * pass around as a single unit.
 */
using AirCooledProductSelectSystem.Models.Project.MachineView;

namespace AirCooledProductSelectSystem.NPOIUtil
{
    /// <summary>
    /// 热回收机打印类
    /// </summary>
    public class HeatRecoveryPrintClass
    {
        /// <summary>
        /// Every slot starts as its own new instance, so a freshly built object has no null slots
        /// until a caller assigns one.
        /// </summary>
        public TCellData<string> A { get; set; } = new TCellData<string>();
        public TCellData<string> B { get; set; } = new TCellData<string>();
        public TCellData<string> C { get; set; } = new TCellData<string>();
        public TCellData<string> D { get; set; } = new TCellData<string>();
        public TCellData<string> E { get; set; } = new TCellData<string>();
        public TCellData<string> F { get; set; } = new TCellData<string>();
        public TCellData<string> G { get; set; } = new TCellData<string>();
        public TCellData<string> H { get; set; } = new TCellData<string>();
    }
}
