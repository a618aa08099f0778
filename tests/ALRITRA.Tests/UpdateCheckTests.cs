/*
 * Tests the update client against a local stub version server fed from a temporary JSON file, plus
 * the local save and read of the current version. The server and client are pointed at a loopback
 * port that FreePort found free. The config file is written in the working directory and deleted
 * afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ALRITRA.Entities;
using ALRITRA.Resharp;
using UpdateApplication.Utils;
using Xunit;

namespace ALRITRA.Tests
{
    /// <summary>
    /// 升级检查：向版本服务器（stubs/VersionServer）请求版本列表，读写当前版本
    /// </summary>
    public class UpdateCheckTests
    {
        /// <summary>
        /// Record 3 alone carries a nested exe object; record 4 has a different name.
        /// </summary>
        private const string Records = @"[
  {""id"":1,""name"":""ALRITRA"",""is_test"":0,""fa_time"":""2024-01-10 08:00:00"",""exe_version_id"":1},
  {""id"":2,""name"":""ALRITRA"",""is_test"":1,""fa_time"":""2024-03-10 08:00:00"",""exe_version_id"":2},
  {""id"":3,""name"":""ALRITRA"",""is_test"":1,""fa_time"":""2024-05-10 08:00:00"",""exe_version_id"":3,
   ""exe"":{""id"":3,""exe_version"":1.2,""exe_path"":""files/setup.exe"",""exe_sign"":""AB12""}},
  {""id"":4,""name"":""Other"",""is_test"":1,""fa_time"":""2024-03-15 08:00:00"",""exe_version_id"":1}
]";

        /// <summary>
        /// Binding to port 0 lets the OS choose a free loopback port. The listener is stopped at
        /// once so the port can be reused, though another process could still take it.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void Both_requests_return_the_records_the_filters_select()
        {
            var records = Path.GetTempFileName();
            File.WriteAllText(records, Records);
            var port = FreePort();
            try
            {
                using var server = new VersionServer.Server(port, records);
                // The client reads its address from Config.json in the working directory, so the
                // file must exist before LoadFromFile.
                File.WriteAllText("Config.json", $"{{\"https\":false,\"domain\":\"127.0.0.1:{port}\",\"uri\":\"update/\"}}");
                var config = Config.LoadFromFile();
                var helper = new RequestHelper(new Uri($"{(config.Https ? "https" : "http")}://{config.Domain}/{config.Uri}"));

                // Of the four records, only 2 and 4 have times between the two boundaries; 1 falls
                // before and 3 after.
                var list = helper.RequestApiClientGetVersionList(new[] { new DateTime(2024, 2, 1), new DateTime(2024, 4, 1) });
                Assert.Equal("200", list.Code);
                Assert.Equal(new[] { 2, 4 }, list.Data.Select(v => v.Id));
                Assert.Equal(new DateTime(2024, 3, 10, 8, 0, 0), list.Data.First().FaTime);

                // The result is page 2 of 2 with two records in total, holding only record 3,
                // whose exe object is deserialized.
                var page = helper.RequestApiClientGetVersionListTwo("ALRITRA", 1, 2, 1).Data;
                Assert.Equal((2, 2, 2, 2), (page.CurrentPage, page.LastPage, page.Total, page.From));
                var version = Assert.Single(page.Data);
                Assert.Equal(3, version.ExeVersionId);
                Assert.Equal("files/setup.exe", version.Exe.ExePath);
            }
            finally
            {
                File.Delete(records);
                File.Delete("Config.json");
            }
        }

        [Fact]
        public void An_address_where_nothing_answers_gives_null()
        {
            // Nothing listens on the freshly freed port, so both requests return null rather than
            // throwing.
            var helper = new RequestHelper(new Uri($"http://127.0.0.1:{FreePort()}/"));
            Assert.Null(helper.RequestApiClientGetVersionList());
            Assert.Null(helper.RequestApiClientGetVersionListTwo(null));
        }

        [Fact]
        public void The_saved_version_is_read_back()
        {
            // Path is static, and pointing it at a unique temporary location keeps any real
            // version data untouched.
            VersionHelper.Path = Path.Combine(Path.GetTempPath(), "alritra-version-" + Guid.NewGuid().ToString("N"));
            try
            {
                VersionHelper.SaveCurrentVersion(new CurrentVersion { ExeVersionId = 3, SqlVersionId = 5, ResourceVersionId = 7 });
                var read = VersionHelper.GetCurrentVersion();
                Assert.Equal((3, 5, 7), (read.ExeVersionId, read.SqlVersionId, read.ResourceVersionId));
            }
            finally
            {
                // The saved location is removed recursively as a directory.
                Directory.Delete(VersionHelper.Path, true);
            }
        }
    }
}
