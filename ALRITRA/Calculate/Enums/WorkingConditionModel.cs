namespace ALRITRA.Enums
{
    /// <summary>
    /// Values run 0 to 2 and are not flags, so never combine members with |.
    /// </summary>
    public enum WorkingConditionModel
    {
        /// <summary>
        /// 制冷
        /// </summary>
        Refrigeration,
        /// <summary>
        /// 制热
        /// </summary>
        Heating,
        /// <summary>
        /// 制冷和制热
        /// </summary>
        RefrigerationAndHeating,

    }
}
