namespace ALRITRA.Dtos
{
    using ALRITRA.IInfrastructureServices;
    using ALRITRA.ValueObjects;

    /// <summary>
    /// 登录时的参数
    /// </summary>
    public class LoginDto
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 登录密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 获取Hash过的密码
        /// </summary>
        /// <param name="md5">Md5加密类</param>
        /// <returns>Md5结果</returns>
        public Md5ResultValueObject GetPasswordHash(IMd5 md5)
        {
            // Any hash compared with this must be built from the same prefix-then-password string;
            // a null Password hashes the prefix alone.
            return md5.GetMd5(new Md5SourceValueObject
            {
                DataString = ALRITRAConsts.DbPasswordPrefix + this.Password,
            });
        }
    }
}
