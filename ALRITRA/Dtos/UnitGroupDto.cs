/*
 * Holds one int setting per named quantity, of the same type as Unit on BaseUnitValueObjectDto. It
 * travels inside SaveUnitGroupDto and UnitGroupWithNameDto and is what GetUnitGroup returns.
 */
namespace ALRITRA.Dtos
{
    public class UnitGroupDto
    {
        /// <summary>
        /// Every property is a non-nullable int, so a new instance holds 0 in each until set, and 0
        /// cannot be told apart from a value that was never assigned.
        /// </summary>
        public int Pressure { get; set; }
        public int PressureDrop { get; set; }
        public int WaterPressureDrop { get; set; }
        public int WaterSidePressureBearing { get; set; }
        public int ExternalResidualPressure { get; set; }
        public int Lift { get; set; }
        public int Power { get; set; }
        public int Electricity { get; set; }
        public int COP { get; set; }
        public int RevolvingSpeed { get; set; }
        public int Diameter { get; set; }
        public int Density { get; set; }
        public int SpecificHeatCapacity { get; set; }
        public int VolumeFlowRate { get; set; }
        public int Temperature { get; set; }
        public int TemperatureDifference { get; set; }
        public int MassFlowRate { get; set; }
        public int Length { get; set; }
        public int Acreage { get; set; }
        public int Volume { get; set; }
        public int RefrigeratingCapacity { get; set; }
        public int Quality { get; set; }
        public int HeatingCapacity { get; set; }
        public int ScalingFactor { get; set; }
    }
}
