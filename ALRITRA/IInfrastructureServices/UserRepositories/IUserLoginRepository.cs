/*
 * Repository for UserLogin accounts keyed by Guid. It adds GetExpiresInfomation, a parameterless
 * query returning a collection of UserLogin records, with an async twin.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using ALRITRA.Entities.UserEntities;
using ALRITRA.IInfrastructureServices.UserRepositories;
namespace ALRITRA.IInfrastructureServices.UserRepositories
{
    /// <summary>
    /// 用户账号
    /// </summary>
    public interface IUserLoginRepository:IRepository<UserLogin,Guid>
    {
        IEnumerable<UserLogin> GetExpiresInfomation();
        Task<IEnumerable<UserLogin>> GetExpiresInfomationAsync();
    }
}
