/*
 * Repository for Series keyed by int, adding a lookup by an int brandid, in sync and async forms.
 */
using ALRITRA.Entities.MainEntities;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// 机型
    /// </summary>
    public interface ISeriesRepository:IRepository<Series,int>
    {
        IEnumerable<Series> GetSeriesByBrandID(int brandid);
        Task<IEnumerable<Series>> GetSeriesByBrandIDAsync(int brandid);
    }
}
