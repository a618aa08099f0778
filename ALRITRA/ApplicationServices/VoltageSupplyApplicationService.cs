/*
 * Returns supply-voltage entries as VoltageSupplyDto, either for one frequency taken from a query
 * DTO or with no filter. Each synchronous method calls a synchronous repository method rather than
 * blocking on the async one. The sync and async paths therefore reach different repository calls,
 * and exceptions are not wrapped in an AggregateException. AutoMapper converts each returned
 * entity list.
 */
using AutoMapper;
using ALRITRA.Dtos;
using ALRITRA.Entities.MainEntities;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.ApplicationServices
{
    /// <summary>
    /// 电源相关查询接口
    /// </summary>
    public class VoltageSupplyApplicationService : IVoltageSupplyApplicationService
    {
        private readonly IMapper _mapper;
        private readonly IVoltageSupplyRepository _voltageSupply;

        public VoltageSupplyApplicationService(IMapper mapper, IVoltageSupplyRepository voltageSupply)
        {
            _mapper = mapper;
            _voltageSupply = voltageSupply;
        }

        /// <summary>
        /// 查询频率对应电压列表
        /// </summary>
        /// <returns></returns>
        public IList<VoltageSupplyDto> GetVoltageSupplies(QueryVoltageSupplyListDto dto)
        {
            // Only dto.Frequency is passed on; a null dto throws NullReferenceException before the
            // repository is called.
            return _mapper.Map<IList<VoltageSupplyDto>>(_voltageSupply.GetVoltageSupplies(dto.Frequency));
        }

        /// <summary>
        /// 查询频率对应电压列表
        /// </summary>
        /// <returns></returns>
        public async Task<IList<VoltageSupplyDto>> GetVoltageSuppliesAsync(QueryVoltageSupplyListDto dto)
        {
            // Same frequency query as the synchronous overload, awaited so the calling thread is
            // not held while the repository works.
            return _mapper.Map<IList<VoltageSupplyDto>>(await _voltageSupply.GetVoltageSuppliesAsync(dto.Frequency));
        }

        /// <summary>
        /// 查询全部电压列表
        /// </summary>
        /// <returns></returns>
        public IList<VoltageSupplyDto> GetVoltageSupplies()
        {
            // Passes null as the filter to GetList instead of using the frequency query.
            return _mapper.Map<IList<VoltageSupplyDto>>(_voltageSupply.GetList(null));
        }

        /// <summary>
        /// 查询全部电压列表
        /// </summary>
        /// <returns></returns>
        public async Task<IList<VoltageSupplyDto>> GetVoltageSuppliesAsync()
        {
            // Awaits GetListAsync with a null filter and maps whatever list it returns.
            return _mapper.Map<IList<VoltageSupplyDto>>(await _voltageSupply.GetListAsync(null));
        }
    }
}
