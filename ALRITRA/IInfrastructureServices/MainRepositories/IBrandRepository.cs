/*
 * Brand repository keyed by int that adds a lookup of brands by an array of ids, in sync and async
 * forms.
 */
using ALRITRA;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq.Expressions;
using ALRITRA.Entities.MainEntities;
using System.Collections.Concurrent;
namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// 品牌
    /// </summary>
    public interface IBrandRepository: IRepository<Brand,int>
    {
        IEnumerable<Brand> GetBrands(int[] ids);
        Task<IEnumerable<Brand>> GetBrandsAsync(int[] ids);
    }
}
