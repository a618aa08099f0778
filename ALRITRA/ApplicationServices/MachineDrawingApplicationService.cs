/*
 * Fetches the drawing records for one machine by its Id and returns them as DTOs. The synchronous
 * method blocks on the async one through Result.
 */
using AutoMapper;
using log4net;
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.ApplicationServices
{
    public class MachineDrawingApplicationService : IMachineDrawingApplicationService
    {
        private readonly ILog _log;
        private readonly IMapper _mapper;
        private readonly IMachineDrawingRepository _machineDrawing;
        public MachineDrawingApplicationService(ILog log, IMapper mapper, IMachineDrawingRepository machineDrawing)
        {
            _log = log;
            _mapper = mapper;
            _machineDrawing = machineDrawing;
        }

        public IList<MachineDrawingDto> GetMachineDrawings(MachineDto machine)
        {
            return GetMachineDrawingsAsync(machine).Result;
        }

        /// <summary>
        /// Only machine.Id reaches the repository, so other fields of the DTO do not affect the
        /// result. A null machine throws NullReferenceException before any query runs.
        /// </summary>
        public async Task<IList<MachineDrawingDto>> GetMachineDrawingsAsync(MachineDto machine)
        {
            return _mapper.Map<IList<MachineDrawingDto>>(await _machineDrawing.GetMachineDrawingsAsync(machine.Id));
        }
    }
}
