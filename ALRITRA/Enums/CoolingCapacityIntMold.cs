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
        Near10 = 2,

        /// <summary>
        /// 界面对同一取整方式的其它叫法（1、2）
        /// </summary>
        模块尺寸一 = Near5,
        /// <summary>
        /// Equals Near10 (2); parsing either name yields the same stored value.
        /// </summary>
        模块尺寸二 = Near10
    }
}
