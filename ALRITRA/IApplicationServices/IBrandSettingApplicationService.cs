/*
 * Declares saving and reading of one BrandDto, each offered as a blocking call and a Task-based
 * call, so callers can use either.
 */
using ALRITRA.Dtos;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    public interface IBrandSettingApplicationService
    {
        void SaveBrand(BrandDto brand);

        Task SaveBrandAsync(BrandDto brand);

        /// <summary>
        /// 读取
        /// </summary>
        BrandDto ReadBrand();

        /// <summary>
        /// 读取(异步)
        /// </summary>
        Task<BrandDto> ReadBrandAsync();

    }
}
