namespace ALRITRA.Dtos
{
    /// <summary>
    /// Pairs a stored unit group with the Name it is saved under.
    /// </summary>
    public class UnitGroupWithNameDto
    {
        public string Name { get; set; }
        public UnitGroupDto UnitGroup { get; set; }
    }
}
