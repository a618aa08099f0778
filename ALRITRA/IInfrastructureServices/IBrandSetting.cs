/*
 * Contract for reading and saving a brand id as an int, each offered both synchronously and as a
 * Task.
 */
using System.Threading.Tasks;
namespace ALRITRA.IInfrastructureServices
{
    public interface IBrandSetting
    {
        int ReadSettings();
        Task<int> ReadSettingsAsync();
        void SaveBrandSetting(int brandId);
        Task SaveBrandSettingAsync(int brandId);
    }
}
