using ALRITRA.IInfrastructureServices;

namespace ALRITRA.InfrastructureServices
{
    /// <summary>
    /// 业务类工作单元
    /// </summary>
    public class MainUnitOfWork : UnitOfWork, IMainUnitOfWork
    {
        /// <summary>
        /// 业务类工作单元.
        /// </summary>
        public MainUnitOfWork(IMainContext context) : base(context)
        {
        }
    }
}
