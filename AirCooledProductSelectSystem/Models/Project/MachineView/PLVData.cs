namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    /// <summary>
    /// IPLV/NPLV/负荷线计算结果的一行（由计算点 PLVValueObjectDto 换算成工程单位）
    /// </summary>
    public class PLVData : PLV
    {
    }
}
