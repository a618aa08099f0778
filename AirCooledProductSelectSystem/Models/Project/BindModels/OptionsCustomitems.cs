using AirCooledProductSelectSystem.CustomControls.ComboxListcontrol;

namespace AirCooledProductSelectSystem.Models.Project.BindModels
{
    /// <summary>
    /// 机组选型选项 独有
    /// </summary>
    public class OptionsCustomitems
    {
        /// <summary>
        /// 通信协议
        /// </summary>
        public ComboxItem BMSProtocol { get; set; }
        /// <summary>
        /// 防腐处理
        /// </summary>
        public ComboxItem Anticorrosive { get; set; }
        /// <summary>
        /// 断相
        /// </summary>
        public ComboxItem ThreePhaseProtector { get; set; }
        /// <summary>
        /// 水流开关
        /// </summary>
        public ComboxItem WaterFlowSwitch { get; set; }
        /// <summary>
        /// 保温棉厚度
        /// </summary>
        public ComboxItem ThicknessOfInsulationCotton { get; set; }
        /// <summary>
        /// 弹簧减震器
        /// </summary>
        public ComboxItem SpringShockAbsorber { get; set; }
        /// <summary>
        /// 显示器
        /// </summary>
        public ComboxItem Display { get; set; }
        /// <summary>
        /// 防结露声光报警控制盒
        /// </summary>
        public ComboxItem SoundBox { get; set; }
        /// <summary>
        /// 水侧承压等级
        /// </summary>
        public ComboxItem WaterSidePressureBearing { get; set; }
    }
}
