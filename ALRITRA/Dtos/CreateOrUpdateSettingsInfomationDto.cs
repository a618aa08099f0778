namespace ALRITRA.Dtos
{
    /// <summary>
    /// Fields left unset when saving fall back to Language "en", UnitGroup "default" and Autoupdate
    /// false.
    /// </summary>
    public class CreateOrUpdateSettingsInfomationDto
    {
        /// <summary>
        /// 自动更新
        /// </summary>
        public bool Autoupdate { get; set; }
        /// <summary>
        /// 语言
        /// </summary>
        public string Language { get; set; } = "en";
        /// <summary>
        /// 单位分组
        /// </summary>
        public string UnitGroup { get; set; } = "default";
    }
}
