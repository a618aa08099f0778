namespace ALRITRA.Enums
{
    public enum BaseRegion
    {
        /// <summary>
        /// Zero is the value of an unassigned BaseRegion.
        /// </summary>
        Unknow = 0,
        /// <summary>
        /// 重庆
        /// </summary>
        ChongQing = 1,
        /// <summary>
        /// 顺德
        /// </summary>
        ShunDe = 2,
        /// <summary>
        /// 生产基地的其它叫法：华东（重庆基地）、华南（顺德基地）
        /// </summary>
        ChinaEast = ChongQing,
        ChinaSouth = ShunDe,
    }
}
