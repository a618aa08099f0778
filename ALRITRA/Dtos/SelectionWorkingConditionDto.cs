/*
 * Groups the inputs of one selection working condition: a model value, two norm strings, the
 * selection criteria, and the wind-side and water-side heat exchanger condition objects.
 */
using ALRITRA.Enums;

#nullable disable

namespace ALRITRA.Dtos
{
    public class SelectionWorkingConditionDto
    {
        public WorkingConditionModel Model { get; set; }
        public string Norm { get; set; }
        public string NormH { get; set; }
        public SelectionCriteriaDto SelectionCriteria { get; set; }
        public WindsideHeatExchangerWorkingConditionDto WindsideHeatExchangerWorkingCondition { get; set; }
        public WatersideHeatExchangerWorkingConditionDto WatersideHeatExchangerWorkingCondition { get; set; }
    }
}
