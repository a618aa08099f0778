/*
 * Loads the MachineWaterCurve rows that belong to one machine id from the main database. The
 * synchronous method blocks on the async query and returns its result.
 */
using ALRITRA.Entities.MainEntities;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.InfrastructureServices.MainRepositories
{
    /// <summary>
    /// 机组水阻曲线数据仓储实现类
    /// </summary>
    public class MachineWaterCurveRepository : MainBaseRepository<MachineWaterCurve, int>, IMachineWaterCurveRepository
    {
        private readonly IMainUnitOfWork _unitOfWork;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="unitOfWork"></param>
        public MachineWaterCurveRepository(IMainUnitOfWork unitOfWork) : base(unitOfWork.DbContext, MachineWaterCurve.TableName, MachineWaterCurve.GetFields(), "id", "Id")
        {
            _unitOfWork = unitOfWork;
        }

        #region Dapper的扩展方法实现

        public IEnumerable<MachineWaterCurve> GetMachineWaterCurves(int machineId)
        {
            var task = GetMachineWaterCurvesAsync(machineId);
            task.Wait();
            return task.Result;
        }

        public Task<IEnumerable<MachineWaterCurve>> GetMachineWaterCurvesAsync(int machineId)
        {
            // Filters on machine_id = @machineId; an id with no rows gives an empty sequence.
            return QueryWhereAsync(GetField("MachineId") + " = @machineId", new { machineId = machineId });
        }
        #endregion
    }
}
