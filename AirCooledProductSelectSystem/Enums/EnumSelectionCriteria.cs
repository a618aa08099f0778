namespace AirCooledProductSelectSystem.Enums
{
    /// <summary>
    /// 选型依据
    /// </summary>
    public enum EnumSelectionCriteria
    {
        /// <summary>
        /// 按总冷量/总热量
        /// </summary>
        TotalCapacity,

        /// <summary>
        /// 按机组型号
        /// </summary>
        Model
    }
}
