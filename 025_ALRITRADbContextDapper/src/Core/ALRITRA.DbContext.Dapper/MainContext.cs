using System;
using System.Data;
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
            connection.ConnectionString = "Data Source=" + ALRITRAConsts.MainSQLite + ";Version=3;";
        }
    }
}
