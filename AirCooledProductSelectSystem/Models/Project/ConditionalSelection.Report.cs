/*
 * Writes one unit's selection report into a Word document through a CreateMicWord helper, section
 * by section in a fixed order, while running on a BackgroundWorker. PrintOneReport sets the order
 * and reads everything from the shared reportData field. It stores the report settings in
 * currentReportInfo and tracks page orientation in currentPrintState. Optional sections are
 * written only when their report flag equals 1. PrintIPLV and PrintNPLV turn each selected
 * part-load record into header, row and summary objects for the helper's table writers. Landscape
 * sections sit between SetHorizontalStarTag and SetHorizontalEndTag calls.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Models.Project.MachineView;
using AirCooledProductSelectSystem.NPOIUtil;
using static AirCooledProductSelectSystem.NPOIUtil.MicWordUtil;
using AirCooledProductSelectSystem.Utility;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using ALRITRA.ValueObjects;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;

namespace AirCooledProductSelectSystem.Models.Project

{
    public partial class ConditionalSelection : NotificationObject
    {
        #region 方法

        /// <summary>
        /// Returns the progress counter after exactly 16 increments, because skipped sections still
        /// report their steps. For example, a start value of 10 returns 26. The caller can chain
        /// several reports on one progress bar by passing the returned value back in.
        /// </summary>
        private int PrintOneReport(object a, CreateMicWord micWordUtil, int progress)
        {
            // The argument must be a BackgroundWorker. Otherwise worker is null and the first
            // ReportProgress call throws. ReportProgress also throws InvalidOperationException if
            // the worker does not have WorkerReportsProgress enabled.
            BackgroundWorker worker = a as BackgroundWorker;
            // The field is set before any section is written, because the section checks below
            // read it. PrintIPLV and PrintNPLV receive it as an argument.
            currentReportInfo = reportData.reportInfo;
            //在word里写入人员信息
            micWordUtil.WriteCrewInfo(reportData.DetaileCrewInfo);
            // The assignment inside the call passes the incremented value and also keeps it for
            // the next step.
            worker.ReportProgress(progress = progress + 1);
            // Noise data is written only when the flag is exactly 1. Any other value calls Enter
            // in its place.
            if (currentReportInfo.NoiseDataReportCond == 1)
            {
                micWordUtil.WriteNoise(reportData.OptionsInfo.PartNoisePressureDataTitle, reportData.OptionsInfo.NoisePressureTitle,
                    reportData.OptionsInfo.PartNoisePressureData, reportData.OptionsInfo.NoisePressureData);
            }
            else
            {
                 // Only this line runs when the noise flag is not 1; no noise tables are written.
                 micWordUtil.Enter();
            }
            worker.ReportProgress(progress = progress + 1);
            //在word里写入大气层信息
            micWordUtil.WriteAtmos(reportData.AtmosInfo);
            worker.ReportProgress(progress = progress + 1);

            //在word里写入性能信息
            micWordUtil.WritePerformance(reportData.DetailePerformanceInfo, reportData.DetailePerformanceHInfo);
            worker.ReportProgress(progress = progress + 1);
            //在word里写入压缩机信息
            micWordUtil.WriteCompressor(reportData.DetaileCompressorInfo);
            worker.ReportProgress(progress = progress + 1);
            //在word里写入水侧换热器信息
            micWordUtil.WriteWaterSideHeatExchanger(reportData.DetaileWaterExchangerInfo);
            worker.ReportProgress(progress = progress + 1);
            //在word里写入空侧换热器信息
            micWordUtil.WriteAirSideHeatExchanger(reportData.DetaileAirExchangerInfo);
            worker.ReportProgress(progress = progress + 1);
            //在word里写入电气信息
            micWordUtil.WriteElectricalInformation(reportData.DetaileElectInfo);

            //在word里写入选项信息
            worker.ReportProgress(progress = progress + 1);
            // The options block depends only on OptionsReportCond, so a value other than 1 leaves
            // the options out entirely. Progress is still reported after it either way.
            if (currentReportInfo.OptionsReportCond == 1)
            {
                OptionsPrintClass optionsPrint = new OptionsPrintClass();
                // Each lookup takes the first entry in an option list whose Key equals the Data of
                // that option's selected key. The entry's Text becomes the printed value further
                // down, so each list is expected to contain the selected key.
                var bmsprotol = reportData.OptionsInfo.BMSProtocolList.FirstOrDefault(c => c.Key == reportData.OptionsInfo.BMSProtocolKey.Data);
                var anticorrosive = reportData.OptionsInfo.AnticorrosiveData.FirstOrDefault(c => c.Key == reportData.OptionsInfo.AnticorrosiveKey.Data);
                var WaterFlowSwitch = reportData.OptionsInfo.WaterFlowSwitchData.FirstOrDefault(c => c.Key == reportData.OptionsInfo.WaterFlowSwitchKey.Data);
                var ThicknessOfInsulationCotton = reportData.OptionsInfo.ThicknessOfInsulationCottonData.FirstOrDefault(c => c.Key == reportData.OptionsInfo.ThicknessOfInsulationCottonKey.Data);
                var SpringShockAbsorber = reportData.OptionsInfo.SpringShockAbsorberData.FirstOrDefault(c => c.Key == reportData.OptionsInfo.SpringShockAbsorberKey.Data);
                var Display = reportData.OptionsInfo.DisplayData.FirstOrDefault(c => c.Key == reportData.OptionsInfo.DisplayKey.Data);
                var SoundBox = reportData.OptionsInfo.SoundBoxData.FirstOrDefault(c => c.Key == reportData.OptionsInfo.SoundBoxKey.Data);
                var WaterSidePressureBearing = reportData.OptionsInfo.WaterSidePressureBearingData.FirstOrDefault(c => c.Key == reportData.OptionsInfo.WaterSidePressureBearingKey.Data);
                var ThreePhaseProtector = reportData.OptionsInfo.ThreePhaseProtectorData.FirstOrDefault(c => c.Key == reportData.OptionsInfo.ThreePhaseProtectorKey.Data);
                // The heading and visibility of each print slot come from the selected-key object,
                // not from the matched list entry. The slots filled here are A and C through J.
                optionsPrint.A.Title = reportData.OptionsInfo.BMSProtocolKey.Title;
                optionsPrint.A.IsVisibility = reportData.OptionsInfo.BMSProtocolKey.IsVisibility;
                optionsPrint.C.Title = reportData.OptionsInfo.AnticorrosiveKey.Title;
                optionsPrint.C.IsVisibility = reportData.OptionsInfo.AnticorrosiveKey.IsVisibility;
                optionsPrint.D.Title = reportData.OptionsInfo.WaterFlowSwitchKey.Title;
                optionsPrint.D.IsVisibility = reportData.OptionsInfo.WaterFlowSwitchKey.IsVisibility;
                optionsPrint.E.Title = reportData.OptionsInfo.ThicknessOfInsulationCottonKey.Title;
                optionsPrint.E.IsVisibility = reportData.OptionsInfo.ThicknessOfInsulationCottonKey.IsVisibility;
                optionsPrint.F.Title = reportData.OptionsInfo.SpringShockAbsorberKey.Title;
                optionsPrint.F.IsVisibility = reportData.OptionsInfo.SpringShockAbsorberKey.IsVisibility;
                optionsPrint.G.Title = reportData.OptionsInfo.DisplayKey.Title;
                optionsPrint.G.IsVisibility = reportData.OptionsInfo.DisplayKey.IsVisibility;
                optionsPrint.H.Title = reportData.OptionsInfo.SoundBoxKey.Title;
                optionsPrint.H.IsVisibility = reportData.OptionsInfo.SoundBoxKey.IsVisibility;
                optionsPrint.I.Title = reportData.OptionsInfo.WaterSidePressureBearingKey.Title;
                optionsPrint.I.IsVisibility = reportData.OptionsInfo.WaterSidePressureBearingKey.IsVisibility;
                optionsPrint.J.Title = reportData.OptionsInfo.ThreePhaseProtectorKey.Title;
                optionsPrint.J.IsVisibility = reportData.OptionsInfo.ThreePhaseProtectorKey.IsVisibility;


                // Each printed value is the display text of the entry matched above, paired with
                // the same slot whose title was just set.
                optionsPrint.A.Data = bmsprotol.Text;
                optionsPrint.C.Data = anticorrosive.Text;
                optionsPrint.D.Data = WaterFlowSwitch.Text;
                optionsPrint.E.Data = ThicknessOfInsulationCotton.Text;
                optionsPrint.F.Data = SpringShockAbsorber.Text;
                optionsPrint.G.Data = Display.Text;
                optionsPrint.H.Data = SoundBox.Text;
                optionsPrint.I.Data = WaterSidePressureBearing.Text;
                optionsPrint.J.Data = ThreePhaseProtector.Text;

                micWordUtil.WriteOptions(optionsPrint);
            }
            worker.ReportProgress(progress = progress + 1); 
            // The AHRI note appears only when the crew model's AhriAuth equals 1. For a DoubleArch
            // machine the A-side model is checked instead of the main one.
            bool isShow = false;
            if (reportData.selectionUnit.Machine.BaseOsType == SysType.DoubleArch)
            {
                isShow = reportData.selectionUnit.MachineBrandCrewModelA.AhriAuth == 1;
            }
            else
            {
                isShow = reportData.selectionUnit.MachineBrandCrewModel.AhriAuth == 1;
            }
            if (isShow)
            {
                // The note starts empty and stays empty if the norm is an AHRI standard but the
                // type is neither CoolingOnly nor HeatPump. In that case WriteNote receives an
                // empty string, unless the refrigerant sentence is appended below.
                string note = "";
                // CoolingOnly is only an initial value; both branches below overwrite it from the
                // same machine (A-side or main) used for the AhriAuth check.
                MachineType machineType = MachineType.CoolingOnly;
                if (reportData.selectionUnit.Machine.BaseOsType == SysType.DoubleArch)
                {
                    machineType = reportData.selectionUnit.MachineA.BaseType;
                }
                else
                {
                    machineType = reportData.selectionUnit.Machine.BaseType;
                }

                string norm = reportData.selectionUnit.SelectionWorkingCondition.Norm;
                // Only the two AHRI standard constants select the certified wording. Any other
                // norm, including null, gets the shorter in-scope sentence.
                if ( norm == UIData.UIConstant.DEF_SELECTIONSTANDARD_AHRI550590 || norm == UIData.UIConstant.DEF_SELECTIONSTANDARD_AHRI551591)
                {
                    if (machineType == MachineType.CoolingOnly)
                    {
                        note = "Certified in accordance with the AHRI Air-Cooled Water-Chilling Packages Certification Program, which is based on AHRI Standard 550/590 (I-P) and AHRI Standard 551/591(SI). Certified units may be found in the AHRI Directory at www.ahridirectory.org";
                    }
                    else if (machineType == MachineType.HeatPump)
                    {
                        note = "Certified in accordance with the AHRI Air-Cooled Water-Chilling Packages Certification Program, which is based on AHRI Standard 550/590 (I-P) and AHRI Standard 551/591 (SI). Heat Pump Water-Heating unit is certified when operating in cooling. Certified units may be found in the AHRI Directory at www.ahridirectory.org";
                    }
                }
                else
                {
                    note = "Within the scope of AHRI Air-Cooled Water-Chilling Packages Certification Program. AHRI Certified performance may be obtained from the manufacturer’s representative.";
                }
                // When a secondary refrigerant is named, a second paragraph is appended after a
                // CRLF break. This happens for every wording chosen above.
                if (!string.IsNullOrEmpty(reportData.selectionUnit.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant))
                {
                    note += "\r\nUnit contains freeze protection fluids in the evaporator with a leaving chilled fluid temperature above 32°F [0°C] and is certified when rated per the Standard with water.";
                }
                micWordUtil.WriteNote(note);
            }
            worker.ReportProgress(progress = progress + 1);
            //在word里写入IPLV信息
            bool IPLVVisibility = CheckIsPrint();
            // CheckIsPrint decides whether the IPLV, NPLV and load-line pages are produced. Its
            // result is also passed to WriteWaterpower below.
            if (IPLVVisibility)
            {
                // These pages are written in landscape, so the start tag precedes them and the end
                // tag follows them. currentPrintState mirrors the orientation between the two
                // tags.
                micWordUtil.SetHorizontalStarTag();
                currentPrintState = CurrentPrintState.HorizontalState;

                // IPLV tables must be written before NPLV tables, because PrintNPLV marks its
                // first form only when no IPLV record was selected.
                PrintIPLV(micWordUtil, reportData.IPLVDatas, currentReportInfo);
                worker.ReportProgress(progress = progress + 1);
                PrintNPLV(micWordUtil, reportData.NPLVDatas, currentReportInfo);
                worker.ReportProgress(progress = progress + 1);
                PrintLoadLine(micWordUtil, reportData.LoadLineDatas, currentReportInfo);
                worker.ReportProgress(progress = progress + 1);
                micWordUtil.SetHorizontalEndTag();
                currentPrintState = CurrentPrintState.VerticalState;
            }
            else
            {
                // Three empty reports stand in for the three skipped writers, keeping the total at
                // 16 increments.
                worker.ReportProgress(progress = progress + 1);
                worker.ReportProgress(progress = progress + 1);
                worker.ReportProgress(progress = progress + 1);
            }

            //在word里写入水阻力曲线数据
            micWordUtil.WriteWaterpower(reportData.WaterResistanceCurve, reportData.WaterModelInfo,(currentReportInfo.WaterResistanceCurveReportCond == 1) , IPLVVisibility);
            // Water resistance data is handed to the helper whatever its flag is. The flag and
            // IPLVVisibility are passed along, so the helper decides what to print.
            worker.ReportProgress(progress = progress + 1);
            //在word里写入热回收信息
            micWordUtil.WriteHeatRecovery(reportData.OptionsInfo);
            worker.ReportProgress(progress = progress + 1);
            //在word里写入图纸信息
            if (currentReportInfo.DrawingReportCond == 1)
            {
                 // The drawing writes run synchronously on CurrentWindow's dispatcher thread. The
                 // worker waits for the lambda to return, so the final progress report follows the
                 // finished drawings.
                 CurrentWindow.Dispatcher.Invoke(() =>
               {
                   micWordUtil.SetHorizontalStarTag();
                   // The field is changed inside the lambda, on the dispatcher thread, while the
                   // worker thread is blocked in Invoke.
                   currentPrintState = CurrentPrintState.HorizontalState;
                   MachineDrawing drawing = reportData.drawing;
                   // Shape and foundation are written with their images. The shape call passes
                   // true and the foundation call passes false as the last argument.
                   micWordUtil.WriteDrawing(drawing.UnitShapeTitle, drawing.UnitShapeData, drawing.UnitShapeImage,true);
                   micWordUtil.WriteDrawing(drawing.UnitFoundationTitle, drawing.UnitFoundationData, drawing.UnitFoundationImage,false);

                   // The shock absorber and explanation sections have no image, so null is passed.
                   // Enter separates the two tables.
                   micWordUtil.WriteDrawing(drawing.ShockAbsorberTitle, drawing.ShockAbsorberData, null, false);
                   micWordUtil.Enter();
                   micWordUtil.WriteDrawing(drawing.ExplainTitle, drawing.ExplainData, null, true);
               });
            }
            worker.ReportProgress(progress = progress + 1);

            // The returned value is the start value plus 16 on every path through this method.
            return progress;
        }

        /// <summary>
        /// Splits the text on a pair of backslash characters and returns the last non-empty piece.
        /// For example, C:\\out\\report.docx gives report.docx. A path with single backslashes is
        /// not split and comes back whole. An empty string leaves no pieces, so the index -1 throws
        /// IndexOutOfRangeException, and null input throws NullReferenceException.
        /// </summary>
        public string ConvretPath(string s)
        {
            var fileName = s.Split(new string[] { "\\\\" }, StringSplitOptions.RemoveEmptyEntries);
            return fileName[fileName.Length-1];

        }
        #endregion

        #region 报告 历史记录 打印
        /// <summary>
        /// Writes one table form per IPLV record that the user ticked. A record counts as ticked
        /// when a check-list entry has the same Text as its RecordName and a Key other than 0.
        /// Records without a matching entry are skipped silently.
        /// </summary>
        private void PrintIPLV(CreateMicWord createMicWord, IList<INPLVData> IPLVMyRecordsInfo, MachineView.ReportInfo currentReportInfo)
        {
            // Counts only forms that are actually written, so the first selected record gets the
            // first-form flag even if earlier records were skipped.
            int formNo = 1;
            foreach (var IPLVItem in IPLVMyRecordsInfo)
            {
                var isSelect = currentReportInfo.IPLVCheckList.FirstOrDefault(a => a.Text == IPLVItem.RecordName);
                if (isSelect != null && isSelect.Key != 0)
                {
                    // LoadHead supplies the load-percentage header. The three lists hold the
                    // performance rows, the water-side rows and the ambient rows. The units come
                    // from the current engineering-unit tables, so they follow the user's unit
                    // system.
                    LoadPercentage LoadHead = new LoadPercentage() { Head = _language.GetLangText("R_PercentageOfFullLoad") };
                    List<PrintItem> PrintItems = new List<PrintItem>();
                    var CoolingCapacity = new PrintItem() { Head = _language.GetLangText("F_CoolingCapacity"), Unit = RefrigeratingCapacityValueObject.Units[EngineeringUnit.RefrigeratingCapacity] };
                    var PowerInput = new PrintItem() { Head = _language.GetLangText("R_InputPower"), Unit = PowerValueObject.Units[EngineeringUnit.Power] };
                    var PowerConsumptionPerUnitColdTon = new PrintItem() { Head = _language.GetLangText("R_PowerConsumptionPerUnitColdTon"), Unit = "kW/Ton" };
                    var EER = new PrintItem() { Head = _language.GetLangText("F_Coefficientofperformance"), Unit = "kW/kW", };
                    PrintItems.Add(CoolingCapacity);
                    PrintItems.Add(PowerInput);
                    PrintItems.Add(PowerConsumptionPerUnitColdTon);
                    PrintItems.Add(EER);

                    List<PrintItem> PrintItemsW = new List<PrintItem>();
                    var EnteringWaterTemperature = new PrintItem() { Head = "EEFT", Unit = TemperatureValueObject.Units[EngineeringUnit.Temperature] };
                    var LeavingWaterTemperature = new PrintItem() { Head = "ELFT", Unit = TemperatureValueObject.Units[EngineeringUnit.Temperature] };
                    var VolumeFlow = new PrintItem() { Head = _language.GetLangText("R_Flow"), Unit = VolumeFlowrateValueObject.Units[EngineeringUnit.VolumeFlowRate] };
                    PrintItemsW.Add(EnteringWaterTemperature);
                    PrintItemsW.Add(LeavingWaterTemperature);
                    PrintItemsW.Add(VolumeFlow);
                    List<PrintItem> PrintItemsA = new List<PrintItem>();
                    var EnvironmentTemp = new PrintItem() { Head = "CEFT", Unit = TemperatureValueObject.Units[EngineeringUnit.Temperature] };
                    var NumberOfReferences = new PrintItem() { Head = _language.GetLangText("F_WeightingFactor"), Unit = "" };
                    PrintItemsA.Add(EnvironmentTemp);
                    PrintItemsA.Add(NumberOfReferences);

                    // Each part-load point adds one column to every row at once, so all rows keep
                    // the same length as the header. With four points, every row ends with four
                    // values.
                    foreach (PLVData item in IPLVItem.pLVs)
                    {
                        LoadHead.Items.Add(item.load);
                        CoolingCapacity.Items.Add(item.CoolingCapacity);
                        PowerInput.Items.Add(item.PowerWaste);
                        PowerConsumptionPerUnitColdTon.Items.Add(item.PowerConsumptionPerUnitColdTon.ToString());
                        EER.Items.Add(item.COP.ToString());
                        EnteringWaterTemperature.Items.Add(item.InletWaterTemperature);
                        LeavingWaterTemperature.Items.Add(item.OutletWaterTemperature);
                        VolumeFlow.Items.Add(item.VolumeFlow);
                        // The last character of the ambient temperature is dropped, so 35C prints
                        // as 35. An empty string gives Length - 1 = -1 and throws
                        // ArgumentOutOfRangeException.
                        EnvironmentTemp.Items.Add(item.AmbientTemperature.Substring(0, item.AmbientTemperature.Length - 1));
                        NumberOfReferences.Items.Add(item.Weight);
                    }

                    // The summary block under the table is headed by the standard name. It carries
                    // the record's kW/Ton and kW/kW results in that order.
                    bottomData bottomdata = new bottomData();
                    bottomdata.Head = IPLVItem.PLVStandardName;
                    BottomItem _PowerConsumptionPerUnitColdTon = new BottomItem() { A = "kW/Ton", B = IPLVItem.KWTON };
                    BottomItem _EER = new BottomItem() { A = "kW/kW", B = IPLVItem.KWKW };
                    bottomdata.Items.Add(_PowerConsumptionPerUnitColdTon);
                    bottomdata.Items.Add(_EER);

                    // Only the first written form gets true for the last argument. For example,
                    // with records one and three ticked, record one gets true and record three
                    // gets false.
                    createMicWord.WriteIPLV(IPLVItem.PLVStandardName, LoadHead, PrintItems, PrintItemsW, PrintItemsA, bottomdata, IPLVItem.ImagePath, formNo == 1);
                    formNo++;
                }

            }
        }
        /// <summary>
        /// Mirrors PrintIPLV for NPLV records and their own check list. The cooling capacity header
        /// uses a different text key, and WriteNPLV takes no standard-name title.
        /// </summary>
        private void PrintNPLV(CreateMicWord createMicWord, IList<INPLVData> NPLVMyRecordsInfo, MachineView.ReportInfo currentReportInfo)
        {
            int formNo = 1;
            foreach (var NPLVItem in NPLVMyRecordsInfo)
            {
                var isSelect = currentReportInfo.NPLVCheckList.FirstOrDefault(a => a.Text == NPLVItem.RecordName);
                if (isSelect != null && isSelect.Key != 0)
                {
                    LoadPercentage LoadHead = new LoadPercentage() { Head = _language.GetLangText("R_PercentageOfFullLoad") };
                    List<PrintItem> PrintItems = new List<PrintItem>();
                    var CoolingCapacity = new PrintItem() { Head = _language.GetLangText("F_ScheLisCoolingCapacity"), Unit = RefrigeratingCapacityValueObject.Units[EngineeringUnit.RefrigeratingCapacity] };
                    var PowerInput = new PrintItem() { Head = _language.GetLangText("R_InputPower"), Unit = PowerValueObject.Units[EngineeringUnit.Power] };
                    var PowerConsumptionPerUnitColdTon = new PrintItem() { Head = _language.GetLangText("R_PowerConsumptionPerUnitColdTon"), Unit = "kW/Ton" };
                    var EER = new PrintItem() { Head = _language.GetLangText("F_Coefficientofperformance"), Unit = "kW/kW", };
                    PrintItems.Add(CoolingCapacity);
                    PrintItems.Add(PowerInput);
                    PrintItems.Add(PowerConsumptionPerUnitColdTon);
                    PrintItems.Add(EER);


                    List<PrintItem> PrintItemsW = new List<PrintItem>();
                    var EnteringWaterTemperature = new PrintItem() { Head = "EEFT", Unit = TemperatureValueObject.Units[EngineeringUnit.Temperature] };
                    var LeavingWaterTemperature = new PrintItem() { Head = "ELFT", Unit = TemperatureValueObject.Units[EngineeringUnit.Temperature] };
                    var VolumeFlow = new PrintItem() { Head = _language.GetLangText("R_Flow"), Unit = VolumeFlowrateValueObject.Units[EngineeringUnit.VolumeFlowRate] };
                    PrintItemsW.Add(EnteringWaterTemperature);
                    PrintItemsW.Add(LeavingWaterTemperature);
                    PrintItemsW.Add(VolumeFlow);
                    List<PrintItem> PrintItemsA = new List<PrintItem>();
                    var EnvironmentTemp = new PrintItem() { Head = "CEFT", Unit = TemperatureValueObject.Units[EngineeringUnit.Temperature] };
                    var NumberOfReferences = new PrintItem() { Head = _language.GetLangText("F_WeightingFactor"), Unit = "" };
                    PrintItemsA.Add(EnvironmentTemp);
                    PrintItemsA.Add(NumberOfReferences);

                    foreach (PLVData item in NPLVItem.pLVs)
                    {
                        LoadHead.Items.Add(item.load);
                        CoolingCapacity.Items.Add(item.CoolingCapacity);
                        PowerInput.Items.Add(item.PowerWaste);
                        PowerConsumptionPerUnitColdTon.Items.Add(item.PowerConsumptionPerUnitColdTon.ToString());
                        EER.Items.Add(item.COP.ToString());
                        EnteringWaterTemperature.Items.Add(item.InletWaterTemperature);
                        LeavingWaterTemperature.Items.Add(item.OutletWaterTemperature);
                        VolumeFlow.Items.Add(item.VolumeFlow);
                        EnvironmentTemp.Items.Add(item.AmbientTemperature.Substring(0, item.AmbientTemperature.Length - 1));
                        NumberOfReferences.Items.Add(item.Weight);
                    }

                    bottomData bottomdata = new bottomData();
                    bottomdata.Head = NPLVItem.PLVStandardName;
                    BottomItem _PowerConsumptionPerUnitColdTon = new BottomItem() { A = "kW/Ton", B = NPLVItem.KWTON };
                    BottomItem _EER = new BottomItem() { A = "kW/kW", B = NPLVItem.KWKW };
                    bottomdata.Items.Add(_PowerConsumptionPerUnitColdTon);
                    bottomdata.Items.Add(_EER);
                    // Counts IPLV check entries whose Key is exactly 1. The count is recomputed
                    // for each selected NPLV record but does not change between iterations.
                    int IPLVTrueCount = currentReportInfo.IPLVCheckList.Where(m => m.Key == 1).ToList().Count;

                    // The first-form flag is true only for the first written NPLV form and only
                    // when no IPLV entry has Key 1. For example, with two NPLV forms and no IPLV
                    // forms the flags are true then false; with one IPLV form both are false.
                    createMicWord.WriteNPLV(LoadHead, PrintItems, PrintItemsW, PrintItemsA, bottomdata, NPLVItem.ImagePath, formNo == 1 && IPLVTrueCount == 0);
                    formNo++;
                }
            }
        }
        #endregion
    }
}
