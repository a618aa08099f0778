namespace ALRITRA.Entities
{
    /// <summary>
    /// 当前安装的版本
    /// </summary>
    public class CurrentVersion
    {
    }
}
