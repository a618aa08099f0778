/*
 * Stores one integer brand id as text in the file named by ALRITRAConsts.BrandFile through the
 * injected IFileTools, with matching synchronous and asynchronous methods. Both read methods parse
 * the whole returned text with Convert.ToInt32, and both save methods write the id back in the
 * decimal form that parsing expects.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.InfrastructureServices
{
    /// <summary>
    /// 品牌设置
    /// </summary>
    public class BrandSetting : IBrandSetting
    {
        private readonly IFileTools _fileTools;
        public BrandSetting(IFileTools fileTools)
        {
            _fileTools = fileTools;
        }

        public int ReadSettings()
        {
            // Convert.ToInt32 turns null text into 0 and throws FormatException for text that is
            // not a plain integer.
            return System.Convert.ToInt32(_fileTools.ReadText(ALRITRAConsts.BrandFile));
        }

        public async Task<int> ReadSettingsAsync()
        {
            return System.Convert.ToInt32(await _fileTools.ReadTextAsync(ALRITRAConsts.BrandFile));
        }

        public void SaveBrandSetting(int brandId)
        {
            // The id goes in as the only entry of a one-element list.
            _fileTools.WriteText(ALRITRAConsts.BrandFile, new List<string> {string.Format("{0}",brandId)});
        }

        public async Task SaveBrandSettingAsync(int brandId)
        {
           await _fileTools.WriteTextAsync(ALRITRAConsts.BrandFile, new List<string> { string.Format("{0}", brandId) });
        }
    }
}
