/*
 * Repository for MachineDrawing records keyed by int, adding a lookup of the drawings for one
 * machine id, in sync and async forms.
 */
using ALRITRA.Entities.MainEntities;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// 机组图纸
    /// </summary>
    public interface IMachineDrawingRepository :
        IRepository<MachineDrawing, int>
    {
        IEnumerable<MachineDrawing> GetMachineDrawings(int machineId);
        Task<IEnumerable<MachineDrawing>> GetMachineDrawingsAsync(int machineId);
    }
}
