using ALRITRA.Entities.MainEntities;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// Repository for MachineWaterCurve records keyed by int, adding a collection lookup by machine
    /// id, in sync and async forms.
    /// </summary>
    public interface IMachineWaterCurveRepository :
        IRepository<MachineWaterCurve, int>
    {
        IEnumerable<MachineWaterCurve> GetMachineWaterCurves(int machineId);
        Task<IEnumerable<MachineWaterCurve>> GetMachineWaterCurvesAsync(int machineId);
    }
}
