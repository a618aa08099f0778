/*
 * Pairs two DTOs of one quantity type, Source and To, as the single argument of each CaseTo
 * method.
 */
namespace ALRITRA.Dtos
{
    public class CaseUnitValueObjectDto<UnitDto> where UnitDto : class
    {
        public UnitDto Source { get; set; }
        public UnitDto To { get; set; }
    }
}
