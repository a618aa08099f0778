using ALRITRA.Entities.MainEntities;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ALRITRA.InfrastructureServices.MainRepositories
{
    using Machine = ALRITRA.Entities.MainEntities.Machine;

    /// <summary>
    /// 机组水泵功率数据仓储实现类
    /// </summary>
    public class MachineWaterpowerRepository : MainBaseRepository<MachineWaterpower, int>, IMachineWaterpowerRepository
    {
        private readonly IMainUnitOfWork _unitOfWork;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="unitOfWork"></param>
        public MachineWaterpowerRepository(IMainUnitOfWork unitOfWork) : base(unitOfWork.DbContext, MachineWaterpower.TableName, MachineWaterpower.GetFields(), "id", "Id")
        {
            _unitOfWork = unitOfWork;
        }

        #region Dapper的扩展方法实现

        public IEnumerable<MachineWaterpower> GetMachineWaterpowers(Machine machine)
        {
            return GetMachineWaterpowers(machine.Id);
        }

        public Task<IEnumerable<MachineWaterpower>> GetMachineWaterpowersAsync(Machine machine)
        {
            return GetMachineWaterpowersAsync(machine.Id);
        }

        public IEnumerable<MachineWaterpower> GetMachineWaterpowers(int machineId)
        {
            var task = GetMachineWaterpowersAsync(machineId);
            task.Wait();
            return task.Result;
        }

        public Task<IEnumerable<MachineWaterpower>> GetMachineWaterpowersAsync(int machineId)
        {
            return QueryWhereAsync(GetField("MachineId") + " = @machineId", new { machineId = machineId });
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        private async Task<IEnumerable<MachineWaterpower>> QueryWhereAsync(string where, object param)
        {
            IEnumerable<MachineWaterpower> ret = null;
            SelectProperties(MachineWaterpower.GetFields(), out string fields);
            string sql = "SELECT " + fields + " FROM " + this._tableName + " WHERE " + where;

            IDbTransaction transaction = _unitOfWork.Begin(false);
            try
            {
                ret = await _dbContext.QueryAsync<MachineWaterpower>(sql, param, transaction);
                _unitOfWork.Commit();
            }
            catch
            {
                _unitOfWork.Rollback();
            }
            return ret;
        }
        #endregion
    }
}
