/*
 * Defines the two norm modes used by Norm.Model.
 */
namespace ALRITRA.Enums
{
    /// <summary>
    /// 标准枚举
    /// </summary>
    public enum NormModel
    {
        Refrigeration = 0x01,
        Heating = 0x02,

        /// <summary>
        /// Cooling and HeatSupply are aliases sharing Refrigeration's and Heating's values.
        /// </summary>
        Cooling = Refrigeration,
        HeatSupply = Heating
    }
}
