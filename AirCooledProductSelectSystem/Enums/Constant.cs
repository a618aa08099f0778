namespace AirCooledProductSelectSystem.Enums
{
    /// <summary>
    /// 常量
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// 载冷剂：水（机组参数 RefrigeratingMedium 的值）
        /// </summary>
        public const string DEF_REFRIGERATINGMEDIUM_WATER = "Water";
    }
}
