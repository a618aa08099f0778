/*
 * Maps between the settings DTOs and the SettingsInfomation entity around the settings store.
 * Reading maps the stored entity to a SettingsInfomationDto, and saving maps the incoming DTO to
 * an entity before passing it to the store.
 */
using AutoMapper;
using ALRITRA.Entities;
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.ApplicationServices
{
   public class SettingsApplicationService : ISettingsApplicationService
    {
        private readonly IMapper _mapper;
        private readonly ISettings _settings;
        public SettingsApplicationService(IMapper mapper, ISettings settings)
        {
            _mapper = mapper;
            _settings = settings;
        }
        public SettingsInfomationDto GetSettings()
        {
           
            return _mapper.Map<SettingsInfomationDto>(_settings.ReadSettings());
        }
        public void SaveSetting(CreateOrUpdateSettingsInfomationDto dto)
        {
            // The DTO is mapped to the entity because SaveSettings takes a SettingsInfomation
            // rather than the DTO.
            var modle = _mapper.Map<SettingsInfomation>(dto);
            _settings.SaveSettings(modle);
        }
    }
}
