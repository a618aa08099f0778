namespace AirCooledProductSelectSystem.Utility
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// 文本是否为数字
        /// </summary>
        public static bool IsNumeric(string value)
        {
            return decimal.TryParse(value, out _);
        }
    }
}
