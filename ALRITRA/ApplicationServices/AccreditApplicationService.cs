/*
 * Registers a local user and checks logins against a register file plus a per-user ".auth"
 * accreditation file. Registration maps the DTO to a UserInfomation and stamps it with the
 * hardware identity and a new Guid. It replaces the password with its MD5 hash, saves the record
 * to ALRITRAConsts.RegisterFile through IAccredit, and copies that file to a path the caller
 * chooses. Login reads the register file back, opens "{Guid}.auth" beside it, and succeeds only
 * when the accreditation check passes, the hashed password matches and IsAuth is 2. Each sync
 * method has an async twin that follows the same steps.
 */
using System;
using System.Threading.Tasks;
using log4net;
using AutoMapper;

using ALRITRA.Dtos;
using ALRITRA.Entities;
using ALRITRA.ValueObjects;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;

using System.IO;

namespace ALRITRA.ApplicationServices
{
    public class AccreditApplicationService : IAccreditApplicationService
    {
        private readonly ILog _log;
        private readonly IMapper _mapper;
        private readonly IAccredit _accredit;
        private readonly IHardwareApplicationService _hardware;
        private readonly IMd5 _md5; 

        public AccreditApplicationService(ILog log ,IMapper mapper, IAccredit accredit, IHardwareApplicationService hardware , IMd5 md5)
        {
            this._log = log;
            this._mapper = mapper;
            this._accredit = accredit;
            this._hardware = hardware;
            this._md5 = md5;
        }

        /// <summary>
        /// Any exception inside the try yields Result false with the exception text as Message. If
        /// SaveUserInfomation returns false, no copy is made and Message keeps whatever
        /// RegisterResultDto starts with.
        /// </summary>
        public RegisterResultDto Register(RegisterDto dto, string saveAs)
        {
            RegisterResultDto ret = new RegisterResultDto();

            var user = this._mapper.Map<UserInfomation>(dto);

            var h = this._hardware.GetIdentity();
            user.Machine = h;
            // The Guid later names the accreditation file that Login looks for, so every
            // registration produces a different ".auth" file name.
            user.Guid = Guid.NewGuid();

            //获取密码
            user.Password = this._md5.GetMd5(new Md5SourceValueObject { DataString = user.Password }).HashString;

            //保存注册信息
            var registerFile = new FileInfo(ALRITRAConsts.RegisterFile);
            // Mapping, hashing and building the FileInfo happen before this try, so exceptions
            // from them reach the caller instead of becoming a failed result.
            try
            {
                ret.Result = this._accredit.SaveUserInfomation(registerFile, user);
                if (ret.Result)
                {
                    // The copy runs only after the save reports success, and an existing file at
                    // saveAs is overwritten. If the copy throws, the catch reports failure even
                    // though the register file was already written.
                    registerFile.CopyTo(saveAs, true);
                    ret.Message = string.Empty;
                }
                
            }
            catch(Exception ex)
            {
                ret.Result = false;
                ret.Message = ex.Message;
                this._log.Error(string.Format("{0}", ex));
            }
            return ret;
        }

        /// <summary>
        /// Same steps as Register, except the save is awaited.
        /// </summary>
        public async Task<RegisterResultDto> RegisterAsync(RegisterDto dto, string saveAs)
        {
            RegisterResultDto ret = new RegisterResultDto();

            var user = this._mapper.Map<UserInfomation>(dto);

            var h = this._hardware.GetIdentity();
            user.Machine = h;
            user.Guid = Guid.NewGuid();

            //获取密码
            user.Password = this._md5.GetMd5(new Md5SourceValueObject { DataString = user.Password }).HashString;

            //保存注册信息
            var file = new FileInfo(ALRITRAConsts.RegisterFile);
            try
            {
                ret.Result = await _accredit.SaveUserInfomationAsync(file, user);
                if (ret.Result)
                {
                    file.CopyTo(saveAs, true);
                    ret.Message = string.Empty;
                }
            }
            catch (Exception ex)
            {
                ret.Result = false;
                ret.Message = ex.Message;
                this._log.Error(string.Format("{0}", ex));
            }
            return ret;
        }

        /// <summary>
        /// Starts from a failure result, so any path that never sets a message reports
        /// "F.Login.AccreditFileOrPasswordError". For example, a valid password with IsAuth 1
        /// matches neither branch below and returns false with that default.
        /// </summary>
        public LoginResultDto Login(LoginDto dto)
        {
            LoginResultDto ret = new LoginResultDto { Result = false, Message = "F.Login.AccreditFileOrPasswordError" };

            //读取注册文件
            var registerFile = new FileInfo(ALRITRAConsts.RegisterFile);
            UserInfomationDto user = null;
            AccreditInfomationDto accredit = null;

            // Without a register file, user stays null and every later block is skipped, leaving
            // the "F.Login.NoRegister" result.
            if(!registerFile.Exists)
            {
                ret.Result = false;
                ret.Message = "F.Login.NoRegister";
            }
            else
            {
                // This read is outside any try, so exceptions from it propagate out of Login.
                user = this._mapper.Map<UserInfomationDto>(this._accredit.ReadUserInfomation(registerFile));
            }

            if (user != null)
            {
                // Plain string equality, so the comparison is case-sensitive.
                if(user.Username == dto.Username)
                {
                    //存在
                    var f = new FileInfo(Path.Combine(registerFile.Directory.FullName, string.Format("{0}.auth",user.Guid)));
                    // A failed read is only logged. accredit then stays null, the check below is
                    // skipped, and the default error message is returned.
                    try
                    {
                        accredit = this._mapper.Map<AccreditInfomationDto>(this._accredit.ReadAccreditInfomation(f));
                    }
                    catch (Exception ex)
                    {
                        this._log.Error(string.Format("{0}", ex));
                    }
                }
                else
                {
                    ret.Result = false;
                    ret.Message = "F.Login.UserNotFound";
                }
            }

            // Because of &&, the login password is hashed only after CheckAccreditFile passes. The
            // hash is compared with the password stored in the accreditation data, not the one in
            // the register file.
            if (user != null && accredit != null)
            {
                //判断授权文件是否异常
                //判断密码是否异常
                if (this._accredit.CheckAccreditFile(this._mapper.Map<UserInfomation>(user)) && dto.GetPasswordHash(this._md5).HashString == accredit.Password)
                {
                    //可用
                    if (accredit.IsAuth == 2)
                    {
                        //账户开通且可用
                        ret.Result = true;
                        // An empty message together with Result true is the success signal.
                        ret.Message = "";
                    }
                    else if(accredit.IsAuth == 3)
                    {
                        //账户禁用
                        ret.Result = false;
                        ret.Message = "F.Login.UserWasDisabled";
                    }
                }
                else
                {
                    //失效
                    ret.Result = false;
                    ret.Message = "F.Login.AccreditFileOrPasswordError";
                }
            }

            // Both DTOs are returned even on failure and may be null.
            ret.AccreditInfomation = accredit;
            ret.UserInfomation = user;
            return ret;
        }

        /// <summary>
        /// Nests the accreditation and password checks separately, but every combination ends in
        /// the same result and message as Login.
        /// </summary>
        public async Task<LoginResultDto> LoginAsync(LoginDto dto)
        {
            LoginResultDto ret = new LoginResultDto { Result = false, Message = "F.Login.AccreditFileOrPasswordError" };
            //读取注册文件
            var registerFile = new FileInfo(ALRITRAConsts.RegisterFile);
            UserInfomationDto user = null;
            AccreditInfomationDto accredit = null;

            if (!registerFile.Exists)
            {
                ret.Result = false;
                ret.Message = "F.Login.NoRegister";
            }
            else
            {
                user = this._mapper.Map<UserInfomationDto>(await this._accredit.ReadUserInfomationAsync(registerFile));
            }

            if (user != null)
            {
                if (user.Username == dto.Username)
                {
                    //存在
                    var f = new FileInfo(Path.Combine(registerFile.Directory.FullName, string.Format("{0}.auth", user.Guid)));
                    try
                    {
                        accredit = this._mapper.Map<AccreditInfomationDto>(await this._accredit.ReadAccreditInfomationAsync(f));
                    }
                    catch (Exception ex)
                    {
                        this._log.Error(string.Format("{0}", ex));
                    }
                }
                else
                {
                    ret.Result = false;
                    ret.Message = "F.Login.UserNotFound";
                }
            }

            // When user was found but accredit could not be read, this block is skipped and the
            // initial failure result stands.
            if (user != null && accredit != null)
            {
                //判断授权文件是否异常
                if (this._accredit.CheckAccreditFile(this._mapper.Map<UserInfomation>(user)))
                {
                    //判断密码是否异常
                    if (dto.GetPasswordHash(this._md5).HashString == accredit.Password)
                    {
                        //可用
                        if (accredit.IsAuth == 2)
                        {
                            //账户开通且可用
                            ret.Result = true;
                            ret.Message = "";
                        }
                        else if (accredit.IsAuth == 3)
                        {
                            //账户禁用
                            ret.Result = false;
                            ret.Message = "F.Login.UserWasDisabled";
                        }
                    }
                    else
                    {
                        ret.Result = false;
                        ret.Message = "F.Login.AccreditFileOrPasswordError";
                    }
                }
                else
                {
                    //失效
                    ret.Result = false;
                    ret.Message = "F.Login.AccreditFileOrPasswordError";
                }
            }

            ret.AccreditInfomation = accredit;
            ret.UserInfomation = user;
            return ret;
        }

        /// <summary>
        /// Returns false when either the register file or the given file is missing. Otherwise it
        /// returns true once IAccredit.ImportAccreditFile has been called, without looking at that
        /// call's outcome; exceptions from the reads propagate.
        /// </summary>
        public bool ImportAccreditFile(string accreditFile)
        {
            var registerFile = new FileInfo(ALRITRAConsts.RegisterFile);
            if (registerFile.Exists && File.Exists(accreditFile))
            {
                // The entity is mapped to a DTO and back to an entity before it is passed on with
                // the accreditation file to import.
                var user = this._mapper.Map<UserInfomationDto>(this._accredit.ReadUserInfomation(registerFile));
                this._accredit.ImportAccreditFile(new FileInfo(accreditFile), this._mapper.Map<UserInfomation>(user));
                return true;
            }
            else
                return false;
        }
    }
}
