namespace AirCooledProductSelectSystem.ViewModels
{
    /// <summary>
    /// 授权文件窗体的用途
    /// </summary>
    public enum VerifyAuthType
    {
        /// <summary>
        /// 授权管理：加载新的授权文件
        /// </summary>
        AuthorizationManagement,

        /// <summary>
        /// 忘记密码：重新加载授权文件
        /// </summary>
        ForgetPassword,

        /// <summary>
        /// 注册后验证授权文件
        /// </summary>
        FullInformation
    }
}
