namespace ALRITRA.Enums
{
    public enum CoolingCapacityBasis
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknow = 0,
        /// <summary>
        /// 制热量
        /// </summary>
        Heat = 1,
        /// <summary>
        /// 制冷量
        /// </summary>
        Cooling = 2
    }
}
