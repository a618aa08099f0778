/*
 * Reads settings as one DTO and saves them from a separate create-or-update DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface ISettingsApplicationService
    {
        SettingsInfomationDto GetSettings();

        void SaveSetting(CreateOrUpdateSettingsInfomationDto dto);
    }
}
