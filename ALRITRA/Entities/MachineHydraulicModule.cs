namespace ALRITRA.Entities
{
    /// <summary>
    /// Hydraulic module choices. The pump count is an int; the valve and pump type are strings.
    /// </summary>
    public class MachineHydraulicModule
    {
        /// <summary>
        /// 出水电动阀索引
        /// </summary>
        public string liftListBoxSouceSelectItem { get; set; }

        /// <summary>
        /// 水泵数量索引
        /// </summary>
        public int NumberOfPumpsListBoxSouceSelectItem { get; set; }

        /// <summary>
        /// 水泵类型索引
        /// </summary>
        public string PumpTypeListBoxSouceSelectItem { get; set; }
    }
}
