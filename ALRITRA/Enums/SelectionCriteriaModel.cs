namespace ALRITRA.Enums
{
    /// <summary>
    /// 选型依据模式
    /// Selection criteria model
    /// </summary>
    public enum SelectionCriteriaModel
    {
        /// <summary>
        /// 按机型
        /// Unit model
        /// </summary>
        UnitModel,

        /// <summary>
        /// 按制冷/制热量
        /// Capacity
        /// </summary>
        Capacity,
    }
}
