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
        Cooling = 2,

        /// <summary>
        /// 界面的其它叫法：组合单元按制冷量、单一机组按制热量命名
        /// </summary>
        组合单元 = Cooling,
        /// <summary>
        /// Shares 1 with Heat, so a switch cannot list both as cases.
        /// </summary>
        单一机组 = Heat
    }
}
