/*
 * Asks for a machine's IPLV rows, filtered by a norm string.
 */
namespace ALRITRA.Dtos
{
    public class QueryMachineIplvsDto
    {
        public MachineDto Machine
        {
            get;set;
        }

        public string Norm
        {
            get; set;
        }
    }
}
