/*
 * Stands in for the licence service so tests start as a logged-in user without any licence file.
 * For builds a licence from a brand, its series and permission keys. Every check passes, every
 * read returns the fixed user or licence, and saves and imports do nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using ALRITRA.Entities;
using ALRITRA.Entities.MainEntities;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.Tests
{
    /// <summary>
    /// 测试自己的授权（只在内存中，不生成授权文件）：容器里的 IAccredit 换成它，测试从登录之后开始
    /// </summary>
    public sealed class TestAccredit : IAccredit
    {
        /// <summary>
        /// Each instance gets a new random user GUID.
        /// </summary>
        public UserInfomation User { get; } = new UserInfomation { Guid = Guid.NewGuid(), Username = "tester" };
        public AccreditInfomation Licence { get; }

        public TestAccredit(AccreditInfomation licence)
        {
            Licence = licence;
        }

        /// <summary>
        /// 授权指定品牌的指定系列
        /// </summary>
        public static TestAccredit For(int brandId, int[] seriesIds, params string[] permissions)
        {
            // One brand and series pair is added per series id, all under the same brand.
            var brands = new List<BrandSeries>();
            foreach (var seriesId in seriesIds)
            {
                brands.Add(new BrandSeries { BrandId = brandId, SeriesId = seriesId });
            }
            var permission = new Dictionary<string, string>();
            // Each permission maps to itself; a repeated key overwrites its entry instead of
            // throwing.
            foreach (var key in permissions)
            {
                permission[key] = key;
            }
            // No areas are granted, and the licence expires one year after it is built.
            return new TestAccredit(new AccreditInfomation
            {
                Brand = brands.ToArray(),
                Area = new int[0],
                Permission = permission,
                IsAuth = 2,
                IsAllSeries = 0,
                ExpiresOn = DateTime.Now.AddYears(1)
            });
        }

        /// <summary>
        /// Every check passes and every save reports success without touching the file.
        /// </summary>
        public bool CheckUserInfomation(FileInfo file) => true;
        public bool SaveUserInfomation(FileInfo file, UserInfomation infomartion) => true;
        public Task<bool> SaveUserInfomationAsync(FileInfo file, UserInfomation infomartion) => Task.FromResult(true);
        public UserInfomation ReadUserInfomation(FileInfo file) => User;
        public Task<UserInfomation> ReadUserInfomationAsync(FileInfo file) => Task.FromResult(User);
        public bool CheckAccreditFile(UserInfomation userInfomation) => true;
        public Task<bool> CheckAccreditFileAsync(UserInfomation userInfomation) => Task.FromResult(true);
        /// <summary>
        /// Import does nothing, so the licence stays the one passed in.
        /// </summary>
        public void ImportAccreditFile(FileInfo file, UserInfomation userInfomation) { }
        public AccreditInfomation ReadAccreditInfomation(FileInfo file) => Licence;
        public Task<AccreditInfomation> ReadAccreditInfomationAsync(FileInfo file) => Task.FromResult(Licence);
    }
}
