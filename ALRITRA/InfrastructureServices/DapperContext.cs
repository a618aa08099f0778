/*
 * Wraps one injected IDbConnection with Dapper calls that execute SQL and query typed rows, plus
 * helpers to open, close and begin transactions on that connection. Callers open the connection,
 * optionally get a transaction from Begin, pass it into Excute or Query, and then close. Dispose
 * closes and disposes the shared connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.InfrastructureServices
{
    /// <summary> 
    /// 数据上下文接口实现
    /// </summary>
    public class DapperContext : IDbContext, IDisposable
    {
        protected readonly IDbConnection _connection = null;
        public DapperContext(IDbConnection connection)
        {
            _connection = connection;
        }

        public void NewTable(string tableName, string fields)
        {
            if (_connection.State != ConnectionState.Open)
            {
                _connection.Open();

                // Looks the table name up in sqlite_master. This check and the CREATE run only
                // when the connection was not already open on entry, and the connection is closed
                // afterwards either way.
                if (_connection.ExecuteScalar<int>("SELECT COUNT(*) FROM sqlite_master WHERE name = @name", new { name = tableName }) == 0)
                {
                    // The fields text is inserted verbatim as the column list, for example "Id
                    // TEXT PrimaryKey".
                    _connection.Execute($@"CREATE TABLE {tableName} ({fields})");
                }
            }

            _connection.Close();
        }

        public IDbTransaction Begin(bool transaction)
        {
            if (transaction)
            {
                return _connection.BeginTransaction();
            }
            // Returning null lets callers pass the result straight to Excute or Query, which then
            // run without a transaction.
            return null;
        }

        public void Open()
        {
            if (_connection != null && _connection.State != ConnectionState.Open)
            {
                _connection.Open();
            }
        }

        public void Close()
        {
            if (_connection != null)
            {
                try
                {
                    _connection.Close();
                }
                catch
                {
                    // If Close throws, the connection is disposed instead, so its resources are
                    // still released.
                    _connection.Dispose();
                }
            }
        }
        public int Excute(string sql, object param = null, IDbTransaction transaction = null)
        {
            return _connection.Execute(sql, param, transaction);
        }

        public Task<int> ExcuteAsync(string sql, object param = null, IDbTransaction transaction = null)
        {
            return _connection.ExecuteAsync(sql, param, transaction);
        }

        public IEnumerable<TEntity> Query<TEntity>(string sql, object param = null, IDbTransaction transaction = null)
        {
            // ToList reads every row into a list before returning.
            return _connection.Query<TEntity>(sql, param, transaction)?.ToList();
        }

        public async Task<IEnumerable<TEntity>> QueryAsync<TEntity>(string sql, object param = null, IDbTransaction transaction = null)
        {
            return await _connection.QueryAsync<TEntity>(sql, param, transaction);
        }

        #region IDisposable Support

        public void Dispose()
        {
            Close();
            _connection.Dispose();
        }

        #endregion
    }
}
