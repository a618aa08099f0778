/*
 * Keeps track of which brand is currently selected. Reading gets the stored brand id from the
 * settings store, copies it into the static ALRITRAConsts.BrandId, and then uses that id to query
 * the brand service; the result is mapped to a BrandDto. Saving writes the id to the static field
 * and then to the store. Every read and save overwrites the shared static id, so other code that
 * reads ALRITRAConsts.BrandId sees the most recent value.
 */
using AutoMapper;
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;
using System.Threading.Tasks;

namespace ALRITRA.ApplicationServices
{
   public class BrandSettingApplicationService : IBrandSettingApplicationService
    {
        private readonly IMapper _mapper;
        private readonly IBrandSetting _brandSetting;
        private readonly IBrandApplicationService _brandApplication;
        public BrandSettingApplicationService(IMapper mapper, IBrandSetting brandSetting,
            IBrandApplicationService brandApplication)
        {
            _mapper = mapper;
            _brandSetting = brandSetting;
            _brandApplication = brandApplication;
        }
        public BrandDto ReadBrand()
        {
            ALRITRAConsts.BrandId = _brandSetting.ReadSettings();
            return _mapper.Map<BrandDto>(_brandApplication.GetBrand(new QueryBrandDto() { Id = ALRITRAConsts.BrandId }));
        }
        public async Task<BrandDto> ReadBrandAsync()
        {
            ALRITRAConsts.BrandId = await _brandSetting.ReadSettingsAsync();
            return _mapper.Map<BrandDto>(
                await _brandApplication.GetBrandAsync(new QueryBrandDto() { Id = ALRITRAConsts.BrandId }));
        }
        public void SaveBrand(BrandDto brand)
        {
            // The static field is set before the store write, so it already holds the new id even
            // if SaveBrandSetting throws.
            ALRITRAConsts.BrandId = brand.Id;
            _brandSetting.SaveBrandSetting(ALRITRAConsts.BrandId);
        }
        public async Task SaveBrandAsync(BrandDto brand)
        {
            ALRITRAConsts.BrandId = brand.Id;
            await _brandSetting.SaveBrandSettingAsync(ALRITRAConsts.BrandId);
        }
    }
}
