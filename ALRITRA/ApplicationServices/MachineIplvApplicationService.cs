/*
 * Returns the IPLV rows for one machine under one standard, as DTOs. Each method maps the query's
 * machine DTO to a Machine entity and asks the repository for that machine's rows. It then filters
 * those rows in memory by the requested standard title and maps the list back.
 */
using AutoMapper;
using log4net;
using ALRITRA.Dtos;
using ALRITRA.Entities.MainEntities;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;


namespace ALRITRA.ApplicationServices
{
    public class MachineIplvApplicationService : IMachineIplvApplicationService
    {
        private readonly ILog _log;
        private readonly IMapper _mapper;
        private readonly IMachineIplvRepository _iplv;

        public MachineIplvApplicationService(
            ILog log,
            IMapper mapper,
            IMachineIplvRepository iplv)
        {
            _log = log;
            _mapper = mapper;
            _iplv = iplv;
        }

        public IList<MachineIplvDto> GetMachineIplvs(QueryMachineIplvsDto dto)
        {
            // The filter runs after the repository call, so every row for the machine is fetched
            // first. Where is deferred and runs only when the mapper enumerates it. A null Norm
            // matches only rows whose StandardTitle is also null.
            var list = _iplv.GetMachineIplvs(_mapper.Map<Machine>(dto.Machine)).Where(o => o.StandardTitle == dto.Norm);
            return _mapper.Map<IList<MachineIplvDto>>(list);
        }

        public async Task<IList<MachineIplvDto>> GetMachineIplvsAsync(QueryMachineIplvsDto dto)
        {
            var list = (await _iplv.GetMachineIplvsAsync(_mapper.Map<Machine>(dto.Machine))).Where(o => o.StandardTitle == dto.Norm);
            return _mapper.Map<IList<MachineIplvDto>>(list);
        }
    }
}
