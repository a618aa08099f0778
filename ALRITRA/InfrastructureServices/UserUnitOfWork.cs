/*
 * Binds the base unit of work to a user context, adding no behaviour of its own.
 */
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.InfrastructureServices
{
    /// <summary>
    /// 用户案件工作单元
    /// </summary>
    public class UserUnitOfWork : UnitOfWork, IUserUnitOfWork
    {
        public UserUnitOfWork(IUserContext context)
            : base(context)
        {
        }
    }
}
