/*
 * Loads Machine rows from the main database whose base series is any of the given ids. GetMachines
 * blocks on GetMachinesAsync and returns its result.
 */
using ALRITRA.Entities.MainEntities;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.InfrastructureServices.MainRepositories
{
    using Machine = ALRITRA.Entities.MainEntities.Machine;

    /// <summary>
    /// 机组数据仓储实现类
    /// </summary>
    public class MachineRepository : MainBaseRepository<Machine, int>, IMachineRepository
    {
        private readonly IMainUnitOfWork _unitOfWork;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="unitOfWork"></param>
        public MachineRepository(IMainUnitOfWork unitOfWork) : base(unitOfWork.DbContext, Machine.TableName, Machine.GetFields(), "id", "Id")
        {
            _unitOfWork = unitOfWork;
        }

        #region Dapper的扩展方法实现

        public IEnumerable<Machine> GetMachines(int[] series)
        {
            var task = GetMachinesAsync(series);
            task.Wait();
            return task.Result;
        }

        public Task<IEnumerable<Machine>> GetMachinesAsync(int[] series)
        {
            // BaseSeries converts to the column base_series, and the series array is bound as a
            // list for IN, so each id in it is matched.
            return QueryWhereAsync(GetField("BaseSeries") + " IN @series", new { series = series });
        }
        #endregion
    }
}
