/*
 * Declares the database access contract. Begin takes a transaction flag and returns an
 * IDbTransaction, and Open and Close act on the connection. Excute and Query run SQL text with an
 * optional parameter object and an optional transaction, each in synchronous and asynchronous
 * forms.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// 数据上下文接口
    /// </summary>
    public interface IDbContext
    {
        IDbTransaction Begin(bool transaction);
        void Open();
        void Close();
        int Excute(string sql, object param = null, IDbTransaction transaction = null);
        Task<int> ExcuteAsync(string sql, object param = null, IDbTransaction transaction = null);
        IEnumerable<TEntity> Query<TEntity>(string sql, object param = null, IDbTransaction transaction = null);
        Task<IEnumerable<TEntity>> QueryAsync<TEntity>(string sql, object param = null, IDbTransaction transaction = null);
    }
}
