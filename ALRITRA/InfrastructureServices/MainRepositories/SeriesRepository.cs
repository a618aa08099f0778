/*
 * Loads Series rows from the main database by brand. Brand is not matched on the series table
 * itself: a subquery picks the series ids from the subseries table whose brand matches.
 * GetSeriesByBrandID blocks on the async query and returns its result.
 */
using ALRITRA.Entities.MainEntities;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.InfrastructureServices.MainRepositories
{
    /// <summary>
    /// 机型数据仓储实现类
    /// </summary>
    public class SeriesRepository : MainBaseRepository<Series, int>, ISeriesRepository
    {
        private readonly IMainUnitOfWork _unitOfWork;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="unitOfWork"></param>
        public SeriesRepository(IMainUnitOfWork unitOfWork) : base(unitOfWork.DbContext, Series.TableName, Series.GetFields(), "id", "Id")
        {
            _unitOfWork = unitOfWork;
        }

        #region Dapper的扩展方法实现

        public IEnumerable<Series> GetSeriesByBrandID(int brandid)
        {
            var task = GetSeriesByBrandIDAsync(brandid);
            task.Wait();
            return task.Result;
        }

        /// <summary>
        /// 按品牌查询机型（经由子机型的品牌）
        /// </summary>
        public Task<IEnumerable<Series>> GetSeriesByBrandIDAsync(int brandid)
        {
            // The Subseries table name is converted like the column names so it matches the
            // snake_case database naming.
            string subseriesTable = ALRITRAConsts.ConvertWord(Subseries.TableName);
            // GetField only converts names, so it also builds the subseries columns series_id and
            // brand_id. A series is returned once however many of its subseries match, and a brand
            // with no subseries gives an empty result.
            return QueryWhereAsync(GetField("Id") + " IN (SELECT " + GetField("SeriesId") + " FROM " + subseriesTable + " WHERE " + GetField("BrandId") + " = @brandId)", new { brandId = brandid });
        }
        #endregion
    }
}
