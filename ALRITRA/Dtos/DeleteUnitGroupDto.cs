/*
 * Carries the Name of a unit group, passed to DeleteUnitGroup.
 */
namespace ALRITRA.Dtos
{
    public class DeleteUnitGroupDto
    {
        public string Name { get; set; }
    }
}
