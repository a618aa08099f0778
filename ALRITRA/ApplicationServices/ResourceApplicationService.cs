/*
 * Serves norm resources as NormDto lists by reading them from an injected norm resource service
 * and converting them with AutoMapper.
 */
using AutoMapper;
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.ApplicationServices
{
    public class ResourceApplicationService:IResourceApplicationService
    {
        private readonly IMapper _mapper;
        private readonly INormResource _norm;
        private readonly INPLVNormResource _nplvNorm;
        private readonly IPLV _nplv;
        public ResourceApplicationService(IMapper mapper,INormResource norm,INPLVNormResource nplvNorm,IPLV nplv)
        {
            _mapper = mapper;
            _norm = norm;
            _nplvNorm = nplvNorm;
            _nplv = nplv;
        }
        public System.Collections.Generic.IList<NormDto> GetNorms()
        {
            // AutoMapper needs a configured map from what GetResource returns to NormDto; without
            // one, this call throws at runtime.
            return _mapper.Map<System.Collections.Generic.IList<NormDto>>(_norm.GetResource());
        }
    }
}
