namespace ALRITRA.Dtos
{
    /// <summary>
    /// 注册结果
    /// </summary>
    public class RegisterResultDto : ApplicationResultDto
    {
    }
}
