/*
 * Reads MachineParamValue rows from the main database for one parameter. The parameter is picked
 * either by a MachineParam entity's Id or by a Key looked up in the MachineParam table through a
 * subquery. Both filters go through QueryWhereAsync, so columns come out as converted names
 * aliased to properties. Each synchronous overload starts its async counterpart and blocks on
 * Wait, so a failed query is thrown as an AggregateException.
 */
using ALRITRA.Entities.MainEntities;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.InfrastructureServices.MainRepositories
{
    /// <summary>
    /// 机型参数值数据仓储实现类
    /// </summary>
    public class MachineParamValueRepository : MainBaseRepository<MachineParamValue, int>, IMachineParamValueRepository
    {
        private readonly IMainUnitOfWork _unitOfWork;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="unitOfWork"></param>
        public MachineParamValueRepository(IMainUnitOfWork unitOfWork) : base(unitOfWork.DbContext, MachineParamValue.TableName, MachineParamValue.GetFields(), "id", "Id")
        {
            _unitOfWork = unitOfWork;
        }

        #region Dapper的扩展方法实现

        public IEnumerable<MachineParamValue> GetMachineParamValues(MachineParam machineParam)
        {
            var task = GetMachineParamValuesAsync(machineParam);
            task.Wait();
            return task.Result;
        }

        public Task<IEnumerable<MachineParamValue>> GetMachineParamValuesAsync(MachineParam machineParam)
        {
            // Matches param_id to the given entity's Id; a null machineParam throws when Id is
            // read.
            return QueryWhereAsync(GetField("ParamId") + " = @paramId", new { paramId = machineParam.Id });
        }

        public IEnumerable<MachineParamValue> GetMachineParamValues(string key)
        {
            var task = GetMachineParamValuesAsync(key);
            task.Wait();
            return task.Result;
        }

        /// <summary>
        /// 按机型参数的 Key 查询其参数值
        /// </summary>
        public Task<IEnumerable<MachineParamValue>> GetMachineParamValuesAsync(string key)
        {
            // The table name goes through ConvertWord like the column names, so it matches the
            // snake_case naming of the database.
            string paramTable = ALRITRAConsts.ConvertWord(MachineParam.TableName);
            // The subquery collects the ids of every parameter whose key column equals @key, and
            // this returns all their values. An unknown key yields an empty result rather than an
            // error.
            return QueryWhereAsync(GetField("ParamId") + " IN (SELECT " + GetField("Id") + " FROM " + paramTable + " WHERE " + GetField("Key") + " = @key)", new { key = key });
        }
        #endregion
    }
}
