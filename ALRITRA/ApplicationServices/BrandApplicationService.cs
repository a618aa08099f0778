/*
 * Returns brand DTOs limited to the brands listed in an authorization file. Each async method
 * reads user information from the register file, builds the path "<Guid>.auth" in that file's
 * directory, reads authorization information from it, and then filters repository brands by its
 * BrandId entries. Every request repeats these file reads. The synchronous methods block on the
 * async ones through Result.
 */
using AutoMapper;
using ALRITRA.Dtos;
using ALRITRA.Entities;
using ALRITRA.Entities.MainEntities;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace ALRITRA.ApplicationServices
{
    public class BrandApplicationService : IBrandApplicationService
    {
        private readonly IMapper _mapper;
        private readonly IBrandRepository _brand;
        private readonly IAccredit _accredit;

        public BrandApplicationService(IMapper mapper, IBrandRepository brand,IAccredit accredit)
        {
            _mapper = mapper;
            _brand = brand;
            _accredit = accredit;
        }

        public BrandDto GetBrand(QueryBrandDto dto)
        {
            return GetBrandAsync(dto).Result;
        }

        /// <summary>
        /// Returns null when no authorized entry matches dto.Id, so callers must handle a missing
        /// brand. With one or more matches, the brand is loaded by id and mapped.
        /// </summary>
        public async Task<BrandDto> GetBrandAsync(QueryBrandDto dto)
        {
            var rfile = new FileInfo(ALRITRAConsts.RegisterFile);
            var uif = await _accredit.ReadUserInfomationAsync(rfile); ;
            // The authorization file is named after the user's Guid and is looked up beside the
            // register file, not in the working directory.
            var path = Path.Combine(rfile.Directory.FullName, string.Format("{0}.auth", uif.Guid));
            var accredit = new FileInfo(path);
            var ai = await _accredit.ReadAccreditInfomationAsync(accredit);
            if(ai.Brand.Where(o=>o.BrandId==dto.Id).Count()>=1)
            {
                return _mapper.Map<BrandDto>(await _brand.GetAsync(dto.Id));
            }

            return null;
        }

        public IList<BrandDto> GetBrands(QueryBrandListDto dto)
        {
            return GetBrandsAsync(dto).Result;
        }

        public async Task<IList<BrandDto>> GetBrandsAsync(QueryBrandListDto dto)
        {
            var rfile = new FileInfo(ALRITRAConsts.RegisterFile);
            var uif = await _accredit.ReadUserInfomationAsync(rfile); ;
            var path = Path.Combine(rfile.Directory.FullName, string.Format("{0}.auth", uif.Guid));
            var accredit = new FileInfo(path);
            var ai = await _accredit.ReadAccreditInfomationAsync(accredit);
            var brandIds = ai.Brand.Select(o => o.BrandId);
            // Repository brands for dto.Ids are intersected with the authorized ids. With
            // requested ids 1, 2 and 3 and authorized ids 2, 3 and 9, the result holds brands 2
            // and 3.
            return _mapper.Map<IList<BrandDto>>((await _brand.GetBrandsAsync(dto.Ids)).Where(o => brandIds.Contains(o.Id)));
        }

        public IList<BrandDto> GetBrands()
        {
            return GetBrandsAsync().Result;
        }

        public async Task<IList<BrandDto>> GetBrandsAsync()
        {
            var rfile = new FileInfo(ALRITRAConsts.RegisterFile);
            var uif = await _accredit.ReadUserInfomationAsync(rfile); ;
            var path = Path.Combine(rfile.Directory.FullName, string.Format("{0}.auth", uif.Guid));
            var accredit = new FileInfo(path);
            var ai = await _accredit.ReadAccreditInfomationAsync(accredit);
            var brandIds = ai.Brand.Select(o => o.BrandId);
            // Applies the same authorization filter as the overload above, but over the full brand
            // list instead of a requested subset.
            return _mapper.Map <IList<BrandDto>>((await _brand.GetListAsync()).Where(o=>brandIds.Contains(o.Id)));
        }
    }
}
