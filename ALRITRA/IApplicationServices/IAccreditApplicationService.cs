namespace ALRITRA.IApplicationServices
{
    using ALRITRA.Dtos;
    using System.Threading.Tasks;

    /// <summary>
    /// 授权相关应用服务
    /// </summary>
    public interface IAccreditApplicationService
    {
        /// <summary>
        /// 导入授权文件
        /// </summary>
        /// <param name="accreditFile">授权文件路径</param>
        /// <returns>导入是否成功</returns>
        bool ImportAccreditFile(string accreditFile);

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="dto">参数</param>
        /// <returns>登录结果</returns>
        LoginResultDto Login(LoginDto dto);

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="dto">参数</param>
        /// <returns>登录结果</returns>
        Task<LoginResultDto> LoginAsync(LoginDto dto);

        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="dto">参数</param>
        /// <param name="saveAs">授权文件另存为的位置</param>
        /// <returns>注册结果</returns>
        RegisterResultDto Register(RegisterDto dto, string saveAs);

        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="dto">参数</param>
        /// <param name="saveAs">授权文件另存为的位置</param>
        /// <returns>注册结果</returns>
        Task<RegisterResultDto> RegisterAsync(RegisterDto dto, string saveAs);
    }
}
