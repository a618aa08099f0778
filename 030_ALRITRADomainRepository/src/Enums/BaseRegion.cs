namespace ALRITRA.Enums
{
    public enum BaseRegion
    {
        Unknow = 0,
        /// <summary>
        /// 重庆
        /// </summary>
        ChongQing = 1,
        /// <summary>
        /// 顺德
        /// </summary>
        ShunDe = 2,
    }
}
