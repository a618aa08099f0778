namespace ALRITRA.Enums
{
    /// <summary>
    /// 机型二次侧
    /// Secondary refrigerant
    /// </summary>
    public enum SecondaryRefrigerant
    {
        /// <summary>
        /// 水
        /// Water
        /// </summary>
        Water,

        /// <summary>
        /// 乙二醇
        /// Ethylene glycol
        /// </summary>
        EthyleneGlycol,

        /// <summary>
        /// 丙二醇
        /// Propanediol
        /// </summary>
        Propanediol
    }
}
