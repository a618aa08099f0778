/*
 * Wraps one database context so callers open it with Begin, optionally start a transaction, then
 * end with Commit or Rollback, both of which close the context. The transaction field links Begin
 * to those calls and is cleared after each, so Begin(false) after a finished transaction returns
 * null.
 */
using System;
using System.Data;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.InfrastructureServices
{
    /// <summary>
    /// 工作单元
    /// </summary>
    public class UnitOfWork : IUnitOfWork
    {
        private readonly IDbContext _dbContext;
        private IDbTransaction _transaction;

        public UnitOfWork(IDbContext dbContext)
        {
            _dbContext = dbContext;
        }

        public IDbContext DbContext => _dbContext;

        /// <summary>
        /// 开启事务.
        /// </summary>
        public IDbTransaction Begin(bool transaction = false)
        {
            _dbContext.Open();

            if (transaction)
            {
                _transaction = _dbContext.Begin(transaction);
            }

            // Null when transaction is false and no earlier transaction is still pending.
            return _transaction;
        }

        /// <summary>
        /// 提交.
        /// </summary>
        public void Commit()
        {
            if (_transaction != null)
            {
                _transaction.Commit();
                // Clearing it stops a later Commit or Rollback from reusing a finished
                // transaction.
                _transaction = null;
            }

            _dbContext.Close();
        }

        /// <summary>
        /// 回滚.
        /// </summary>
        public void Rollback()
        {
            if (_transaction != null)
            {
                _transaction.Rollback();
                _transaction = null;
            }

            _dbContext.Close();
        }

        /// <summary>
        /// 资源回收.
        /// </summary>
        public void Dispose()
        {
            _transaction = null;
            ((IDisposable)_dbContext).Dispose();
        }
    }
}
