/*
 * Input to SaveUnitGroup and SaveUnitGroupAsync: a set of UnitGroupDto settings together with a
 * Name.
 */
namespace ALRITRA.Dtos
{
    public class SaveUnitGroupDto
    {
        public UnitGroupDto UnitGroup { get; set; }
        public string Name { get; set; }
    }
}
