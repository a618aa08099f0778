/*
 * Unit kind; CoolingOnly and AirCooledHotPum alias values 1 and 2.
 */
namespace ALRITRA.Enums
{
    /// <summary>
    /// 机组类型
    /// </summary>
    public enum MachineType
    {
        Cold = 1,
        HeatPump = 2,
        CoolingOnly = Cold,
        AirCooledHotPum = HeatPump
    }
}
