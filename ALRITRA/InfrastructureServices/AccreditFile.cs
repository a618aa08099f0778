/*
 * Reads and writes the user information file as plain JSON, and reads the authorization (.auth)
 * file as JSON passed through _base64.Decode, all through the injected IFileTools, IMd5 and
 * IBase64 helpers. An imported authorization file is copied next to ALRITRAConsts.RegisterFile and
 * named after the user's Guid plus .auth, and the check methods find it there by the same rule. A
 * check rebuilds the stored record without its Sign and computes a signature from that record and
 * from the current register file. It then compares the result with the stored Sign, so the
 * register file must exist and be readable whenever a check runs. The sync and async variants
 * follow the same steps.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using ALRITRA.Entities;
using ALRITRA.Entities.AccreditEntities;

namespace ALRITRA.InfrastructureServices
{
    /// <summary>
    /// 授权文件类，用于读写用户信息以及授权信息
    /// </summary>
    public class AccreditFile : IAccredit
    {
        #region 字段

        /// <summary>
        /// 文件工具
        /// </summary>
        private readonly IFileTools _fileTools;

        /// <summary>
        /// 获取Md5值工具类
        /// </summary>
        private readonly IMd5 _md5;

        /// <summary>
        /// 获取Base64加密值工具类
        /// </summary>
        private readonly IBase64 _base64;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fileTools"></param>
        /// <param name="md5"></param>
        /// <param name="base64"></param>
        public AccreditFile(IFileTools fileTools, IMd5 md5, IBase64 base64)
        {
            // All three helpers are stored as given, and every file read, hash and encoding below
            // goes through them.
            _fileTools = fileTools;
            _md5 = md5;
            _base64 = base64;
        }

        #endregion

        #region 用户信息

        /// <summary>
        /// 读取当前用户文件信息，返回用户信息,文件未加密
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public UserInfomation ReadUserInfomation(FileInfo file)
        {
            // The user file is parsed directly as JSON with no decoding step, unlike the .auth
            // file in ReadAccreditInfomation.
            return JsonConvert.DeserializeObject<UserInfomation>(
                _fileTools.ReadText(file.FullName));
        }

        /// <summary>
        /// 异步读取当前用户信息
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public async Task<UserInfomation> ReadUserInfomationAsync(FileInfo file)
        {
            var text = await _fileTools.ReadTextAsync(file.FullName);

            return JsonConvert.DeserializeObject<UserInfomation>(text);
        }

        /// <summary>
        /// 保存用户信息到注册文件
        /// </summary>
        /// <param name="file"></param>
        /// <param name="infomartion"></param>
        public bool SaveUserInfomation(FileInfo file, UserInfomation infomartion)
        {
            var ret = true;

            //获取序列化后用户信息
            var data = JsonConvert.SerializeObject(infomartion);
            // The whole JSON text goes in as the single entry of the list that WriteText takes.
            IList<string> saveData = new List<string>();

            saveData.Add(data);

            _fileTools.WriteText(file.FullName, saveData);

            // ret is never changed, so the result is true whenever WriteText returns, and failures
            // surface only as exceptions.
            return ret;
        }

        /// <summary>
        /// 异步以保存用户信息到注册文件
        /// </summary>
        /// <param name="file">用户注册文件</param>
        /// <param name="infomartion">用户信息</param>
        /// <returns></returns>
        public async Task<bool> SaveUserInfomationAsync(FileInfo file, UserInfomation infomartion)
        {
            var ret = true;

            //获取序列化后用户信息
            var data = JsonConvert.SerializeObject(infomartion);
            IList<string> saveData = new List<string>();

            saveData.Add(data);

            // Same single-entry list as SaveUserInfomation, written through the async file helper.
            await _fileTools.WriteTextAsync(file.FullName, saveData);

            return ret;
        }

        /// <summary>
        /// 检查用户信息是否篡改
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public bool CheckUserInfomation(FileInfo file)
        {
            // Returns true only when the two timestamps are exactly equal, so any write that moves
            // LastWriteTime past the creation time makes this return false.
            return file.CreationTime == file.LastWriteTime;
        }

        #endregion

        #region 授权信息

        /// <summary>
        /// 从Auth文件中读取用户授权信息
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public AccreditInfomation ReadAccreditInfomation(FileInfo file)
        {
            // The raw text is passed through _base64.Decode before JSON parsing, whereas the user
            // file is parsed as it is.
            return JsonConvert.DeserializeObject<AccreditInfomation>(
                        _base64.Decode(_fileTools.ReadText(file.FullName)));
        }

        /// <summary>
        /// 异步读取授权信息
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public async Task<AccreditInfomation> ReadAccreditInfomationAsync(FileInfo file)
        {
            return JsonConvert.DeserializeObject<AccreditInfomation>(
                _base64.Decode(await _fileTools.ReadTextAsync(file.FullName)));
        }

        /// <summary>
        /// 导入授权文件
        /// </summary>
        /// <param name="file"></param>
        /// <param name="userInfomation"></param>
        public void ImportAccreditFile(FileInfo file, UserInfomation userInfomation)
        {
            // The target is the register file's directory plus "<Guid>.auth", so a Guid of abc
            // gives abc.auth beside the register file. CheckAccreditFile and
            // CheckAccreditFileAsync build the same path, so the naming must stay identical in all
            // three.
            string newAccreditFile = Path.Combine(
                        Path.GetDirectoryName(ALRITRAConsts.RegisterFile),
                        string.Format("{0}.auth", userInfomation.Guid));

            // File.Copy without an overwrite flag throws when the target exists, so an earlier
            // import is deleted first and the source is then copied unchanged.
            if (File.Exists(newAccreditFile))
            {
                File.Delete(newAccreditFile);
            }

            File.Copy(file.FullName, newAccreditFile);
        }
        /// <summary>
        /// 检查授权信息是否篡改
        /// </summary>
        /// <param name="userInfomation"></param>
        /// <returns></returns>
        public bool CheckAccreditFile(UserInfomation userInfomation)
        {
            // Returned only when no .auth file exists for this user's Guid.
            const bool ret = false;

            string newAccreditFile = Path.Combine(
                Path.GetDirectoryName(ALRITRAConsts.RegisterFile),
                string.Format("{0}.auth", userInfomation.Guid));

            if (File.Exists(newAccreditFile))
            {
                // The stored record is read back, its Sign is stripped, the signature is
                // recomputed and the two are compared.
                AccreditInfomation accremationInfomation = this.ReadAccreditInfomation(new FileInfo(newAccreditFile));
                AccreditInfomationWithoutSign accreditInfomationWithoutSign = this.GetAccreditInfomationWithoutSign(accremationInfomation);

                // This is plain string equality, so a hash text that differs only in letter case
                // still counts as a mismatch.
                return this.GetSign(accreditInfomationWithoutSign) == accremationInfomation.Sign;
            }

            return ret;
        }

        /// <summary>
        /// 异步以后去授权文件篡改状态
        /// </summary>
        /// <param name="userInfomation"></param>
        /// <returns></returns>
        public async Task<bool> CheckAccreditFileAsync(UserInfomation userInfomation)
        {
            const bool result = false;

            string newAccreditFile = Path.Combine(
                    Path.GetDirectoryName(ALRITRAConsts.RegisterFile),
                    string.Format("{0}.auth", userInfomation.Guid));

            if (File.Exists(newAccreditFile))
            {
                // The record is read with the synchronous reader, and only the signature step
                // below is awaited.
                AccreditInfomation accremationInfomation
                    = this.ReadAccreditInfomation(
                            new FileInfo(newAccreditFile));

                AccreditInfomationWithoutSign accreditInfomationWithoutSign
                    = this.GetAccreditInfomationWithoutSign(accremationInfomation);

                return await this.GetSignAsync(accreditInfomationWithoutSign)
                    == accremationInfomation.Sign;
            }

            return result;
        }

        /// <summary>
        /// 转化授权信息为不含签名
        /// </summary>
        /// <param name="accreditInfomation"></param>
        /// <returns></returns>
        private AccreditInfomationWithoutSign GetAccreditInfomationWithoutSign(
            AccreditInfomation accreditInfomation)
        {
            // Only the fields copied here feed the signature, so a field left out, and Sign
            // itself, can change without affecting the hash.
            return new AccreditInfomationWithoutSign
            {
                Area = accreditInfomation.Area,
                Brand = accreditInfomation.Brand,
                AuthStartTime = accreditInfomation.AuthStartTime,
                ExpiresOn = accreditInfomation.ExpiresOn,
                Guid = accreditInfomation.Guid,
                IsAuth = accreditInfomation.IsAuth,
                Password = accreditInfomation.Password,
                Permission = accreditInfomation.Permission,
                IsAllSeries = accreditInfomation.IsAllSeries
            };
        }

        /// <summary>
        /// 获取授权信息的签名（目前只供内部使用）
        /// </summary>
        /// <param name="accreditInfomationWithoutSign"></param>
        /// <returns></returns>
        private string GetSign(AccreditInfomationWithoutSign accreditInfomationWithoutSign)
        {
            // The signature also depends on the current register file, so editing that file
            // changes the recomputed value even when the .auth file is untouched.
            var userInfomation = this.ReadUserInfomation(new FileInfo(ALRITRAConsts.RegisterFile));
            // TimeConverter is applied to the authorization data only, not to the user data on the
            // next line. The serialized text, and with it the hash, changes if the converter or
            // the set of serialized properties changes.
            var data = JsonConvert.SerializeObject(accreditInfomationWithoutSign, ALRITRAConsts.TimeConverter);
            var userData = JsonConvert.SerializeObject(userInfomation);
            // In the inner step the user JSON is encoded with _base64.Encode and then hashed.
            var userDataHash = _md5.GetMd5(new Md5SourceValueObject
            {
                DataString = _base64.Encode(userData)
            }).HashString;
            // In the outer step the authorization JSON, with the user hash appended as text, is
            // encoded and hashed: GetMd5(Encode(data + GetMd5(Encode(userData)))).
            return _md5.GetMd5(new Md5SourceValueObject
            {
                DataString = _base64.Encode(data + userDataHash)
            }).HashString;
        }

        /// <summary>
        /// 异步获取授权信息签名
        /// </summary>
        /// <param name="accreditInfomationWithoutSign"></param>
        /// <returns></returns>
        private async Task<string> GetSignAsync(AccreditInfomationWithoutSign accreditInfomationWithoutSign)
        {
            // This repeats the two-level computation of GetSign, with only the register file read
            // awaited, and it must stay in step with GetSign or the sync and async checks will
            // disagree.
            var userInfomation = await this.ReadUserInfomationAsync(new FileInfo(ALRITRAConsts.RegisterFile));
            var data = JsonConvert.SerializeObject(accreditInfomationWithoutSign, ALRITRAConsts.TimeConverter);
            var userData = JsonConvert.SerializeObject(userInfomation);
            var userDataHash = _md5.GetMd5(new Md5SourceValueObject
            {
                DataString = _base64.Encode(userData)
            }).HashString;

            return _md5.GetMd5(new Md5SourceValueObject
            {
                DataString = _base64.Encode(data + userDataHash)
            }).HashString;
        }

        #endregion
    }
}
