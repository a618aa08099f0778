/*
 * Carries the Name of a unit group, passed to GetUnitGroup and GetUnitGroupAsync.
 */
namespace ALRITRA.Dtos
{
    public class GetUnitGroupDto
    {
        public string Name { get; set; }
    }
}
