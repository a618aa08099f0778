/*
 * Declares a disposable unit of work that exposes its IDbContext. Its Begin takes a transaction
 * flag defaulting to false, and it also offers Commit and Rollback.
 */
using System;
using System.Data;

namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// 工作单元接口
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        IDbContext DbContext { get; }
        IDbTransaction Begin(bool transaction = false);
        void Commit();
        void Rollback();
    }
}
