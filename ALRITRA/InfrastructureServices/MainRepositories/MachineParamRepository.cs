/*
 * Gives machine parameter rows the generic data access of the base repository. It binds that
 * access to the parameter table, its field list and the id key names, on the unit of work's
 * DbContext, and adds no queries of its own.
 */
using ALRITRA.Entities.MainEntities;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using log4net;

namespace ALRITRA.InfrastructureServices.MainRepositories
{
    /// <summary>
    /// 设备参数仓储接口实现
    /// </summary>
    public class MachineParamRepository : MainBaseRepository<MachineParam, int>, IMachineParamRepository
    {
        /// <summary>
        ///  主业务工作单元
        /// </summary>
        private readonly IMainUnitOfWork _unitOfWork;

        /// <summary>
        /// 初始化新实例
        /// </summary>
        /// <param name="unitOfWork">主业务工作单元</param>
        public MachineParamRepository(IMainUnitOfWork unitOfWork)
            : base(unitOfWork.DbContext, MachineParam.TableName, MachineParam.GetFields(), "id", "Id")
        {
            this._unitOfWork = unitOfWork;
        }
    }
}
