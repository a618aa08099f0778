/*
 * Carries report export choices: ReportType, ExportFormat and NoiseDataReportCond start at 1, the
 * other conditions start at 0, and the three check lists start empty for each instance.
 */
using ALRITRA.ValueObjects;
using System.Collections.Generic;

namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    public class ReportInfo
    {
        public ReportInfo()
        {
            this.ReportType = 1;
            this.ExportFormat = 1;
        }

        public int DrawingReportCond { get; set; }
        public int OptionsReportCond { get; set; }
        public int WaterResistanceCurveReportCond { get; set; }

        public int NoiseDataReportCond { get; set; } = 1;
        public int ReportType { get; set; }
        public int ExportFormat { get; set; }
        public IList<KeyValues<int>> IPLVCheckList = new List<KeyValues<int>>();
        public IList<KeyValues<int>> NPLVCheckList = new List<KeyValues<int>>();
        public IList<KeyValues<int>> LoadLineCheckList = new List<KeyValues<int>>();
    }
}
