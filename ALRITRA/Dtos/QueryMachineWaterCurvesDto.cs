/*
 * Asks for the water curve of one machine by its id.
 */
namespace ALRITRA.Dtos
{
    public class QueryMachineWaterCurvesDto
    {
        /// <summary>
        /// 机组ID
        /// </summary>
        public int MachineId { get; set; }
    }
}
