using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    /// <summary>
    /// Every lookup has a sync and an async form that return the same result. GetBrand takes one
    /// id. GetBrands takes an id array, or no argument to return all brands.
    /// </summary>
    public interface IBrandApplicationService
    {
        /// <summary>
        /// 查询品牌
        /// </summary>
        /// <param name="dto">Id</param>
        /// <returns>一个对象</returns>
        BrandDto GetBrand(QueryBrandDto dto);
        /// <summary>
        /// 异步查询品牌
        /// </summary>
        /// <param name="dto">Id</param>
        /// <returns>一个对象</returns>
        Task<BrandDto> GetBrandAsync(QueryBrandDto dto);
        /// <summary>
        /// 查询品牌
        /// </summary>
        /// <param name="dto">Id数组</param>
        /// <returns>一个集合IList 集合的类型是BrandDto</returns>
        IList<BrandDto> GetBrands(QueryBrandListDto dto);
        /// <summary>
        /// 异步查询品牌
        /// </summary>
        /// <param name="dto">Id数组</param>
        /// <returns>一个集合IList 集合的类型是BrandDto</returns>
        Task<IList<BrandDto>> GetBrandsAsync(QueryBrandListDto dto);
        /// <summary>
        /// 查询所有品牌
        /// </summary>
        /// <returns>一个集合IList 集合的类型是BrandDto</returns>
        IList<BrandDto> GetBrands();
        /// <summary>
        /// 异步查询品牌
        /// </summary>
        /// <returns>一个集合IList 集合的类型是BrandDto</returns>
        Task<IList<BrandDto>> GetBrandsAsync();
    }
}
