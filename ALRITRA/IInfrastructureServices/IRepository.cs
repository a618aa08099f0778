/*
 * Generic repository contract for a reference-type entity keyed by TKey. Each synchronous
 * operation has a Task-returning async twin. Reads filter with LINQ expression predicates and an
 * ordering string. Writes take one entity or a list and report the outcome as bool. Raw SQL can be
 * executed, or queried into entities, with an optional parameter object.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using ALRITRA;

namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// 仓储接口定义
    /// </summary>
    public interface IRepository<TEntity,TKey> where TEntity:class
    {
        /// <summary>
        /// Get-only, so implementations decide which context instance a repository is bound to.
        /// </summary>
        IDbContext DbContext { get; }
        /// <summary>
        /// 查询
        /// </summary>
        long Count(Expression<Func<TEntity, bool>> predicate = null);
        /// <summary>
        /// The predicate defaults to null, so Count and CountAsync can be called with no arguments.
        /// </summary>
        Task<long> CountAsync(Expression<Func<TEntity, bool>> predicate = null);
        
        /// <summary>
        /// 获取实体,并加载实体相应的类型
        /// </summary>
        TEntity Get(TKey pk);

        /// <summary>
        /// Async twin of Get; it takes the same TKey primary key.
        /// </summary>
        Task<TEntity> GetAsync(TKey pk);
        /// <summary>
        /// 条件查询
        /// </summary>
        IEnumerable<TEntity> GetList(
            Expression<Func<TEntity, bool>> predicate = null, string ordering = null);
        /// <summary>
        /// Takes the same optional predicate and ordering string as GetList.
        /// </summary>
        Task<IEnumerable<TEntity>> GetListAsync(
            Expression<Func<TEntity, bool>> predicate = null, string ordering = null);

        /// <summary>
        /// 插入实体
        /// </summary>
        bool Insert(TEntity entity);
        Task<bool> InsertAsync(TEntity entity);

        /// <summary>
        /// 插入实体列表
        /// </summary>
        bool Insert(List<TEntity> entitys);
        /// <summary>
        /// The List overloads sit beside the single-entity ones, so a bare null argument is
        /// ambiguous and needs a cast.
        /// </summary>
        Task<bool> InsertAsync(List<TEntity> entitys);
        
        /// <summary>
        /// 删除实体
        /// </summary>
        bool Delete(TEntity entity);
        /// <summary>
        /// Each write returns bool rather than throwing by contract; what false means is left to
        /// the implementation.
        /// </summary>
        bool Delete(List<TEntity> entitys);
        Task<bool> DeleteAsync(TEntity entity);
        Task<bool> DeleteAsync(List<TEntity> entitys);
        
        /// <summary>
        /// 更新实体
        /// </summary>
        bool Update(TEntity entity);

        
        Task<bool> UpdateAsync(TEntity entity);

        /// <summary>
        /// 更新实体列表
        /// </summary>
        bool Update(List<TEntity> entitys);
        Task<bool> UpdateAsync(List<TEntity> entitys);
        /// <summary>
        /// 执行SQL语句
        /// </summary>
        int ExecuteSql(string sql,object param=null);
        /// <summary>
        /// The int result comes from the implementation; the interface does not fix its meaning.
        /// </summary>
        Task<int> ExecuteSqlAsync(string sql, object param = null);
        /// <summary>
        /// 查询执行SQL
        /// </summary>
        IEnumerable<TEntity> Query(string sql, object param = null);
        /// <summary>
        /// Returns rows mapped to TEntity, so the SQL must produce columns the implementation can
        /// map.
        /// </summary>
        Task<IEnumerable<TEntity>> QueryAsync(string sql, object param = null);
    }
}
