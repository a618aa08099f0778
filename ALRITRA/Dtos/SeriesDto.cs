/*
 * Plain series record of id, name and remarks, referenced by SubseriesDto.SeriesId and
 * QueryMachineDto.SeriesIds.
 */
namespace ALRITRA.Dtos
{
    public class SeriesDto
    {
        public int Id
        {
            get;
            set;
        }
        public string Name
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
