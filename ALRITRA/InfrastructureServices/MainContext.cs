/*
 * Points the injected connection at the main SQLite file and, when that file is missing, builds
 * the database from the embedded MainSQLite.sql script.
 */
using System;
using System.Data;
using System.IO;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.InfrastructureServices
{
    /// <summary>
    /// 主数据 数据上下文对象
    /// </summary>
    public class MainContext : DapperContext, IMainContext
    {
        public MainContext(IDbConnection connection) : base(connection)
        {
            // This is set before InitDb so that the script runs against this path.
            connection.ConnectionString = "Data Source=" + ALRITRAConsts.MainSQLite + ";Version=3;";
            if (!File.Exists(ALRITRAConsts.MainSQLite))
            {
                InitDb();
            }
        }

        /// <summary>
        /// 数据库文件不存在时，用随程序发布的 MainSQLite.sql（表结构与示例数据）建库
        /// </summary>
        private void InitDb()
        {
            // The directory must exist before Open can use the file path inside it.
            Directory.CreateDirectory(Path.GetDirectoryName(ALRITRAConsts.MainSQLite));
            using (var reader = new StreamReader(typeof(MainContext).Assembly.GetManifestResourceStream("ALRITRA.MainSQLite.sql")))
            {
                Open();
                // The whole script runs as a single Execute call.
                Excute(reader.ReadToEnd());
                Close();
            }
        }
    }
}
