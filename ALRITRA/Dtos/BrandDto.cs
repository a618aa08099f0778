/*
 * Plain brand record with an id, name, logo reference, integer sort key and remarks, and no logic
 * of its own.
 */
namespace ALRITRA.Dtos
{
    public class BrandDto
    {
        /// <summary>
        /// This Id is the value QueryBrandDto.Id and QueryBrandListDto.Ids hold when brands are
        /// looked up.
        /// </summary>
        public int Id
        {
            get;
            set;
        }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// Logo
        /// </summary>
        public string Logo
        {
            get;
            set;
        }
        /// <summary>
        /// 品牌排序
        /// </summary>
        public int Sort
        {
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks
        {
            get;
            set;
        }
    }
}
