/*
 * Repository for VoltageSupply keyed by int. It filters by frequency given as the Frequency enum
 * or as an int, or by nullable frequency and voltage, each with an async twin.
 */
using ALRITRA.Entities.MainEntities;
using ALRITRA.Enums;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// 系统供电
    /// </summary>
    public interface IVoltageSupplyRepository :
        IRepository<VoltageSupply, int>
    {
        IEnumerable<VoltageSupply> GetVoltageSupplies(Frequency frequency);
        Task<IEnumerable<VoltageSupply>> GetVoltageSuppliesAsync(Frequency frequency);
        IEnumerable<VoltageSupply> GetVoltageSupplies(int frequency);
        Task<IEnumerable<VoltageSupply>> GetVoltageSuppliesAsync(int frequency);
        /// <summary>
        /// Both arguments are nullable ints; which entity property each one filters on is decided
        /// by the implementation.
        /// </summary>
        IEnumerable<VoltageSupply> GetVoltageSupplies(int? frequency,int? voltage);
        Task<IEnumerable<VoltageSupply>> GetVoltageSuppliesAsync(int? frequency,
            int? voltage);
    }
}
