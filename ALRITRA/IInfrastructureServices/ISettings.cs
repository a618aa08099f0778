/*
 * Contract for reading and saving a SettingsInfomation object, each offered both synchronously and
 * as a Task-returning method.
 */
using ALRITRA.Entities;
using System.Threading.Tasks;
namespace ALRITRA.IInfrastructureServices
{
    public interface ISettings
    {
        SettingsInfomation ReadSettings();
        Task<SettingsInfomation> ReadSettingsAsync();
        void SaveSettings(SettingsInfomation settings);
        Task SaveSettingsAsync(SettingsInfomation settings);
    }
}
