/*
 * Points the injected connection at the user SQLite file and, on each construction, creates the
 * UserLogin table if it is absent.
 */
using System;
using System.Data;
using ALRITRA.Entities.UserEntities;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.InfrastructureServices
{
    /// <summary>
    /// 个人数据 数据上下文对象
    /// </summary>
    public class UserContext : DapperContext, IUserContext
    {
        public UserContext(IDbConnection connection) : base(connection)
        {
            connection.ConnectionString = "Data Source=" + ALRITRAConsts.UserSQLite + ";Version=3;";
            InitDb();
        }

        private void InitDb()
        {
            // This column definition is passed verbatim into CREATE TABLE.
            base.NewTable(UserLogin.TableName, @"
                Id TEXT PrimaryKey
            ");
        }
    }
}
