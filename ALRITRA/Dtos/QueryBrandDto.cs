/*
 * Request shapes for brand lookups, holding either one Id or an array of Ids.
 */
namespace ALRITRA.Dtos
{
    public class QueryBrandDto
    {
        public int Id
        {
            get; set;
        }
    }
    public class QueryBrandListDto
    {
        public int[] Ids
        {
            get; set;
        }
    }

}
