/*
 * Estimates water density and a specific heat from the outlet temperature, each as a polynomial in
 * a scaled temperature computed by GetTau.
 */
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.InfrastructureServices
{
    /// <summary>
    /// 水的参数计算
    /// </summary>
    public class WaterCalculate : IWaterCalculate
    {
        #region 计算τ
        /// <summary>
        /// 用于计算密度和比热的公式
        /// </summary>
        /// <param name="outletWaterTemperature">出水温度</param>
        /// <returns></returns>
        private decimal GetTau(decimal outletWaterTemperature)
        {
            // Adds 273.15 to the temperature and divides by 323, so an outlet of 49.85 gives
            // exactly 1.
            return (outletWaterTemperature + 273.15M) / 323;
        }
        #endregion
        #region 计算水的密度
        /// <summary>
        /// 计算出出水密度
        /// </summary>
        /// <param name="outletWaterTemperature">出水温度</param>
        /// <returns></returns>
        public decimal GetDensity(decimal outletWaterTemperature)
        {
            var a = GetTau(outletWaterTemperature);
            // Quadratic in tau written in nested form; at tau 1 it gives about 988.16.
            return 761.085093237839M
                   + a
                   * (593.042869273168M
                      + a * -365.972309542512M);
        }
        #endregion
        #region 计算㱱比热

        /// <summary>
        /// 计算出比热
        /// </summary>
        /// <param name="outletWaterTemperature">出水温度</param>
        /// <returns></returns>
        public decimal GetSpecificBeatCapacity(decimal outletWaterTemperature)
        {
            var a = GetTau(outletWaterTemperature);

            // Quartic in tau evaluated by Horner's scheme, with one multiply per term; at tau 1
            // the coefficients sum to about 4181.38.
            return 38732.3050353126M
                   + a
                   * (-132367.893205015M
                   + a
                   * (190272.03683409M
                   + a
                   * (-121748.937384021M
                   + a * 29293.8707844727M)));
        }
        #endregion
    }
}
