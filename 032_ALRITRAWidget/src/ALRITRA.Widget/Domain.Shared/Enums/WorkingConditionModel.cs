namespace ALRITRA.Enums
{
    /// <summary>
    /// 换热工况模式
    /// Working condition model
    /// </summary>
    public enum WorkingConditionModel
    {
        /// <summary>
        /// 制冷
        /// Refrigeration
        /// </summary>
        Refrigeration = 1,

        /// <summary>
        /// 制热
        /// Heating
        /// </summary>
        Heating = 2,

        /// <summary>
        /// 制冷制热
        /// Refrigeration and heating
        /// </summary>
        RefrigerationAndHeating = 3
    }
}
