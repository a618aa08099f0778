/*
 * Carries one tabulated performance row for a machine.
 */
using System;

namespace ALRITRA.Dtos
{
    public class PerformanceDto
    {
        public Int32 MachineId { get; set; }
        public Int32 IsLectotype { get; set; }
        public decimal Load { get; set; }
        public decimal LeavingWaterTemp { get; set; }
        public decimal AmbientTemperature { get; set; }
        public decimal RefrigeratingOutput { get; set; }
        public decimal OutputPowerOne { get; set; }
        public decimal OutputPowerTwo { get; set; }
        /// <summary>
        /// Total power is the sum of both parts, e.g. 40 + 35 gives 75.
        /// </summary>
        public decimal OutputPower => OutputPowerOne + OutputPowerTwo;
    }
}
