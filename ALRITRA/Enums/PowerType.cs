namespace ALRITRA.Enums
{
    /// <summary>
    /// 供电类型
    /// </summary>
    public enum PowerType
    {
        /// <summary>
        /// 单相
        /// </summary>
        Phase = 1,
        /// <summary>
        /// 三相
        /// </summary>
        Triphase = 2,
        /// <summary>
        /// Same value as Phase; ToString on 1 may return either name.
        /// </summary>
        SinglePhase = Phase
    }
}
