/*
 * Declares how a collection of entities is loaded and saved, in synchronous and asynchronous
 * forms, and how a collection is checked against a hash string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// 资源基础操作定义
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    public interface IResource<TEntity> where TEntity : class
    {
        IEnumerable<TEntity> GetResource();
        Task<IEnumerable<TEntity>> GetResourceAsync();
        void SaveResource(IEnumerable<TEntity> entities);
        Task SaveResourceAsync(IEnumerable<TEntity> entities);
        /// <summary>
        /// Reports whether hash fits the given entities; how the hash is computed is left to
        /// implementations.
        /// </summary>
        bool CheckSign(IEnumerable<TEntity> entities, string hash);
    }
}
