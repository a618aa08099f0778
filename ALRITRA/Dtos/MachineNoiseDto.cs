/*
 * Holds one noise record for a machine: a total, eight band values and three percentage values,
 * all decimals with no unit checks. Type tells the two documented kinds apart, yet
 * IMachineNoiseApplicationService returns a single record per machine.
 */
using System;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 机组噪音实体 
    /// </summary>
    public class MachineNoiseDto
    {
        public int Id
        {
            get;
            set;
        }
        public int MachineId
        {
            get;
            set;
        }
        /// <summary>
        /// 机组噪声类别 0 为机组噪音，1 为负荷噪音
        /// </summary>
        public int Type
        {
            // Only 0 and 1 are documented, but as an int this property accepts any other value
            // without a check.
            get;
            set;
        }
        /// <summary>
        /// Total is stored beside the band values and is never computed from them here.
        /// </summary>
        public decimal Total
        {
            get;
            set;
        }
        public decimal HzSixThree
        {
            get;
            set;
        }
        public decimal HzOneTwoFive
        {
            get;
            set;
        }
        public decimal HzTwoFiveZero
        {
            get;
            set;
        }
        public decimal HzFiveZeroZero
        {
            get;
            set;
        }
        public decimal HzOneK
        {
            get;
            set;
        }
        public decimal HzTwoK
        {
            get;
            set;
        }
        public decimal HzFourK
        {
            get;
            set;
        }
        public decimal HzEightK
        {
            get;
            set;
        }
        public decimal PercentSevenFive
        {
            get;
            set;
        }
        public decimal PercentFiveZero
        {
            get;
            set;
        }
        public decimal PercentTwoFive
        {
            get;
            set;
        }
    }
}
