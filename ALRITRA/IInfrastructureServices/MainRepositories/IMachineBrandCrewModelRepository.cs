/*
 * Repository for MachineBrandCrewModel records keyed by int. It adds lookups by several machines,
 * by one machine or by a brand, each in sync and async form. Every lookup returns a collection.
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
    /// 机组品牌类型
    /// </summary>
    public interface IMachineBrandCrewModelRepository :
        IRepository<MachineBrandCrewModel, int>
    {
        /// <summary>
        /// The overloads differ only by argument type (Machine[], Machine, Brand), so passing a
        /// bare null literal does not compile without a cast.
        /// </summary>
        IEnumerable<MachineBrandCrewModel> GetMachineBrandCrewModel(Machine[] machines);
        Task<IEnumerable<MachineBrandCrewModel>> GetMachineBrandCrewModelAsync(Machine[] machines);
        IEnumerable<MachineBrandCrewModel> GetMachineBrandCrewModel(Machine machine);
        Task<IEnumerable<MachineBrandCrewModel>> GetMachineBrandCrewModelAsync(Machine machine);
        IEnumerable<MachineBrandCrewModel> GetMachineBrandCrewModel(Brand brand);
        Task<IEnumerable<MachineBrandCrewModel>> GetMachineBrandCrewModelAsync(Brand brand);
    }
}
