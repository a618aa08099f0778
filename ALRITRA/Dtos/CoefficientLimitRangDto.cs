/*
 * Groups limit ranges for elevation, fouling and flow, plus one range per antifreeze kind keyed by
 * a string name.
 */
using System.Collections.Generic;

namespace ALRITRA.Dtos
{
    public class CoefficientLimitRangDto
    {
        public LimitRangDto Elevation { get; set; }
        public LimitRangDto Fouling { get; set; }
        public LimitRangDto Flow { get; set; }
        public IDictionary<string, LimitRangDto> ColdConcentrations { get; set; }
    }
}
