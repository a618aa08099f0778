namespace ALRITRA.Dtos
{
    /// <summary>
    /// 登录结果
    /// </summary>
    public class LoginResultDto : ApplicationResultDto
    {
        /// <summary>
        /// 用户信息
        /// </summary>
        public UserInfomationDto UserInfomation { get; set; }

        /// <summary>
        /// 授权信息
        /// </summary>
        public AccreditInfomationDto AccreditInfomation { get; set; }
    }
}
