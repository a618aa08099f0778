namespace ALRITRA.Enums
{
    public enum CoolingCapacityIntMold
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknow = 0,
        /// <summary>
        /// 5的整数倍
        /// </summary>
        Near5 = 1,
        /// <summary>
        /// 10的整数倍
        /// </summary>
        Near10 = 2
    }
}
