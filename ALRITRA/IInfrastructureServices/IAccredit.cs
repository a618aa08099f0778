/*
 * Contract for user and accredit files: checking, saving and reading a UserInfomation in a file,
 * checking and importing an accredit file for a user, and reading AccreditInfomation, with
 * Task-returning variants for most operations.
 */
using System.IO;
using System.Threading.Tasks;
using ALRITRA.Entities;

namespace ALRITRA.IInfrastructureServices
{
    public interface IAccredit
    {
        bool CheckUserInfomation(FileInfo file);
        bool SaveUserInfomation(FileInfo file, UserInfomation infomartion);
        Task<bool> SaveUserInfomationAsync(FileInfo file, UserInfomation infomartion);
        UserInfomation ReadUserInfomation(FileInfo file);
        Task<UserInfomation> ReadUserInfomationAsync(FileInfo file);
        /// <summary>
        /// Only the user is passed in, so the implementation must find the accredit file itself.
        /// </summary>
        bool CheckAccreditFile(UserInfomation userInfomation);
        Task<bool> CheckAccreditFileAsync(UserInfomation userInfomation);
        void ImportAccreditFile(FileInfo file, UserInfomation userInfomation);
        AccreditInfomation ReadAccreditInfomation(FileInfo file);
        Task<AccreditInfomation> ReadAccreditInfomationAsync(FileInfo file);
    }
}
