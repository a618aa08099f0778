/*
 * Exercises the licence service resolved from TestContainer, with fixed hardware answers in place
 * of WMI. Register writes the registration JSON to ALRITRAConsts.RegisterFile and a copy to a
 * given path. The tests read that file back to find the user's Guid, which names the .auth licence
 * file kept in the same folder. Login is checked against a missing registration, an unknown user,
 * missing, undecodable or forged licence files, and a substituted IAccredit whose licence fields
 * each case sets. Import is checked to copy a received file to that Guid-named path.
 */
using System;
using System.IO;
using System.Text;
using Autofac;
using ALRITRA.Dtos;
using ALRITRA.Entities;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;
using Newtonsoft.Json;
using Xunit;

namespace ALRITRA.Tests
{
    public class AccreditTests
    {
        /// <summary>
        /// 测试自己的硬件信息（WMI 只在 Windows 上有）
        /// </summary>
        private sealed class TestMachine : IMachine
        {
            /// <summary>
            /// Fixed answers make the registered Machine value predictable: the service joins them
            /// with '|' as "CPU1|DISK1|00:11:22:33:44:55", as the Register test asserts.
            /// </summary>
            public string GetCpuInfo() => "CPU1";
            public string GetHardDiskInfo() => "DISK1";
            public string GetMacInfo() => "00:11:22:33:44:55";
        }

        /// <summary>
        /// TestMachine is registered before the caller's configure runs, so a test's own
        /// registrations come later and, under Autofac's last-registration-wins default, replace
        /// earlier ones for the same service.
        /// </summary>
        private static TestContainer NewApp(Action<ContainerBuilder> configure = null)
        {
            return new TestContainer(b =>
            {
                b.RegisterType<TestMachine>().As<IMachine>();
                configure?.Invoke(b);
            });
        }

        private static RegisterDto NewUser() => new RegisterDto
        {
            Username = "alice", Password = "secret", Name = "Alice", Area = "East",
            Enterprise = "ACME", Department = "Sales", Email = "alice@example.com"
        };

        /// <summary>
        /// Builds the expected hash through the same LoginDto.GetPasswordHash and the container's
        /// IMd5 as the service uses, so tests compare with what is stored instead of a hard-coded
        /// hash.
        /// </summary>
        private static string PasswordHash(TestContainer app, string password)
        {
            return new LoginDto { Password = password }.GetPasswordHash(app.Resolve<IMd5>()).HashString;
        }

        [Fact]
        public void Register_writes_the_registration_with_hash_identity_and_guid_and_copies_it()
        {
            using var app = NewApp();
            var saveAs = Path.Combine(app.Folder, "send-to-vendor.json");

            // The copy path lies in the test's own folder, while the registration itself goes to
            // ALRITRAConsts.RegisterFile.
            var result = app.Resolve<IAccreditApplicationService>().Register(NewUser(), saveAs);

            // result.Message is passed as the failure text so a refused registration shows its
            // reason.
            Assert.True(result.Result, result.Message);
            var user = JsonConvert.DeserializeObject<UserInfomation>(File.ReadAllText(ALRITRAConsts.RegisterFile));
            Assert.Equal("alice", user.Username);
            Assert.Equal("ACME", user.Enterprise);
            Assert.Equal(PasswordHash(app, "secret"), user.Password);
            Assert.Equal("CPU1|DISK1|00:11:22:33:44:55", user.Machine);
            Assert.NotEqual(Guid.Empty, user.Guid);
            Assert.Equal(File.ReadAllText(ALRITRAConsts.RegisterFile), File.ReadAllText(saveAs));

            // A second registration through the async form gets a new Guid and overwrites both the
            // registration file and the copy with identical text.
            var again = app.Resolve<IAccreditApplicationService>().RegisterAsync(NewUser(), saveAs).Result;
            Assert.True(again.Result, again.Message);
            Assert.NotEqual(user.Guid, JsonConvert.DeserializeObject<UserInfomation>(File.ReadAllText(saveAs)).Guid);
            Assert.Equal(File.ReadAllText(ALRITRAConsts.RegisterFile), File.ReadAllText(saveAs));
        }

        [Fact]
        public void Login_fails_without_registration_user_or_a_licence_that_verifies()
        {
            using var app = NewApp();
            var accredit = app.Resolve<IAccreditApplicationService>();
            var login = new LoginDto { Username = "alice", Password = "secret" };

            // Before any registration, Login answers F.Login.NoRegister.
            Assert.Equal("F.Login.NoRegister", accredit.Login(login).Message);

            accredit.Register(NewUser(), Path.Combine(app.Folder, "copy.json"));
            var user = JsonConvert.DeserializeObject<UserInfomation>(File.ReadAllText(ALRITRAConsts.RegisterFile));
            // The licence file the service looks for is "<Guid>.auth" in the folder of the
            // registration file.
            var authFile = Path.Combine(Path.GetDirectoryName(ALRITRAConsts.RegisterFile), user.Guid + ".auth");

            // A registration exists but for another username, so the answer is
            // F.Login.UserNotFound rather than a licence error.
            var other = accredit.LoginAsync(new LoginDto { Username = "bob", Password = "secret" }).Result;
            Assert.False(other.Result);
            Assert.Equal("F.Login.UserNotFound", other.Message);

            // 没有授权文件
            AssertRefused(accredit, login);

            // 授权文件无法解码
            File.WriteAllText(authFile, "not a licence");
            // Undecodable text gives the same refusal message as a missing file.
            AssertRefused(accredit, login);

            // 授权文件签名不对
            var forged = new AccreditInfomation
            {
                Guid = user.Guid, IsAuth = 2, IsAllSeries = 1, Password = PasswordHash(app, "secret"),
                ExpiresOn = DateTime.Now.AddYears(1), Brand = new Entities.MainEntities.BrandSeries[0], Sign = "0123456789abcdef"
            };
            // The forged licence has the shape the service decodes (Base64 of UTF-8 JSON) and the
            // right Guid and password hash, so only its Sign makes it fail.
            File.WriteAllText(authFile, Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(forged))));
            AssertRefused(accredit, login);
        }

        /// <summary>
        /// Checks the sync and async forms together, since both must refuse with the same message.
        /// </summary>
        private static void AssertRefused(IAccreditApplicationService accredit, LoginDto login)
        {
            foreach (var result in new[] { accredit.Login(login), accredit.LoginAsync(login).Result })
            {
                Assert.False(result.Result);
                Assert.Equal("F.Login.AccreditFileOrPasswordError", result.Message);
            }
        }

        /// <summary>
        /// IsAuth 2 with the right password logs in with an empty message; 3 gives UserWasDisabled;
        /// 1 and a wrong password both give the licence-or-password message.
        /// </summary>
        [Theory]
        [InlineData(2, "secret", true, "")]
        [InlineData(3, "secret", false, "F.Login.UserWasDisabled")]
        [InlineData(1, "secret", false, "F.Login.AccreditFileOrPasswordError")]
        [InlineData(2, "wrong", false, "F.Login.AccreditFileOrPasswordError")]
        public void Login_follows_the_licence_state_and_password(int isAuth, string password, bool ok, string message)
        {
            var licence = TestAccredit.For(1, new[] { 1 });
            // The test licence replaces the service's IAccredit, so no .auth file is read; its
            // fields are set after the container is built and are seen because the same instance
            // is returned.
            using var app = NewApp(b => b.RegisterInstance(licence).As<IAccredit>());
            licence.Licence.IsAuth = isAuth;
            licence.Licence.Password = PasswordHash(app, "secret");
            licence.User.Username = "alice";
            // Login first needs a registration file to exist, else it answers F.Login.NoRegister;
            // "{}" is enough since the user comes from the substituted licence.
            Directory.CreateDirectory(Path.GetDirectoryName(ALRITRAConsts.RegisterFile));
            File.WriteAllText(ALRITRAConsts.RegisterFile, "{}");

            var login = new LoginDto { Username = "alice", Password = password };
            foreach (var result in new[] { app.Resolve<IAccreditApplicationService>().Login(login), app.Resolve<IAccreditApplicationService>().LoginAsync(login).Result })
            {
                Assert.Equal(ok, result.Result);
                Assert.Equal(message, result.Message);
            }
        }

        [Fact]
        public void Import_copies_the_licence_under_the_registration_guid()
        {
            using var app = NewApp();
            var accredit = app.Resolve<IAccreditApplicationService>();
            var received = Path.Combine(app.Folder, "from-vendor.auth");
            File.WriteAllText(received, "licence text");

            // Import fails while there is no registration, because there is no Guid to name the
            // target file.
            Assert.False(accredit.ImportAccreditFile(received));

            accredit.Register(NewUser(), Path.Combine(app.Folder, "copy.json"));
            // A source file that does not exist makes Import return false.
            Assert.False(accredit.ImportAccreditFile(Path.Combine(app.Folder, "missing.auth")));
            Assert.True(accredit.ImportAccreditFile(received));

            var user = JsonConvert.DeserializeObject<UserInfomation>(File.ReadAllText(ALRITRAConsts.RegisterFile));
            // The licence text is copied unchanged to "<Guid>.auth" beside the registration file.
            Assert.Equal("licence text", File.ReadAllText(Path.Combine(Path.GetDirectoryName(ALRITRAConsts.RegisterFile), user.Guid + ".auth")));
        }
    }
}
