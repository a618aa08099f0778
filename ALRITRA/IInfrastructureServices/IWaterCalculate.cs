namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// 水侧计算服务
    /// </summary>
    public interface IWaterCalculate
    {
        /// <summary>
        /// 根据温度计算水的密度公式
        /// </summary>
        /// <param name="outletWaterTemperature"></param>
        /// <returns></returns>
        decimal GetDensity(decimal outletWaterTemperature);

        /// <summary>
        /// 根据温度计算水的比热容
        /// </summary>
        /// <param name="outletWaterTemperature"></param>
        /// <returns></returns>
        decimal GetSpecificBeatCapacity(decimal outletWaterTemperature);

    }
}
