/*
 * Turns the selected unit's precomputed view result into bindable detail objects for the selection
 * result screen, and keeps the heating part of that screen in step with the user's combo box
 * choices. SetMachineDetaile reads CurrMachineParametersInfo and copies each title, value and
 * visibility flag from machineViewResult into fresh display objects. It assigns them to properties
 * whose setters raise change notifications. The heating section also gets option lists built from
 * the MachineNspScops rows of selectionUnitDetail. SelectChangeResultViewPerformanceCmbEvent
 * stores the chosen water and ambient temperatures in the shared _WaterTemperature and
 * _AmbientTemperature fields, looks up the matching row, and writes the new SCOP and Nsh text to
 * the screen and back into machineViewResult, so a later SetMachineDetaile rebuild shows the same
 * values.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.CustomControls.DetailControl;
using AirCooledProductSelectSystem.Models.Internationalization;
using AirCooledProductSelectSystem.Models.Project.MachineView;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using Microsoft.Practices.Prism.Commands;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace AirCooledProductSelectSystem.Models.Project
{
    public partial class ConditionalSelection : NotificationObject
    {
        #region 选型结果

        /// <summary>
        /// Rebuilds every detail section from scratch on each call rather than editing the existing
        /// objects, so each section property is replaced whole. Sections are filled in a fixed
        /// order: base info, table visibility, cooling, heating, air side, water side, compressor,
        /// then electrical. When the guard below fails nothing is changed, and the screen keeps
        /// whatever the previous call produced.
        /// </summary>
        public void SetMachineDetaile()
        {

            // Read once into a local so that every section below is built from the same parameters
            // object.
            var currMachineParametersInfo = CurrMachineParametersInfo;
            // All four parts are needed further down: selectionUnit for the working condition
            // mode, selectionUnitDetail for the NSP/SCOP option rows, and machineViewResult for
            // every displayed value. The nested detail objects inside machineViewResult are not
            // checked here and are dereferenced directly, so they must be present.
            if (currMachineParametersInfo == null || currMachineParametersInfo.selectionUnitDetail == null || currMachineParametersInfo.selectionUnit == null || currMachineParametersInfo.machineViewResult == null)
            {
                return;
            }

            // Records the model of the unit being shown in a static field on
            // ConditionalSelectionFromResource before any section is built.
            ConditionalSelectionFromResource.F_ModelCurrentlySelectedUnit = currMachineParametersInfo.UnitModel;
            UIUserInfoData uIUserInfoData = UIUserInfoData.GetInstance();

            //机组详细信息
            var baseInfo = new MachineDetaileBaseInfo();
            // DetaileCrewInfo feeds the base info section here and also the power supply row of
            // the electrical section further down.
            var detaileBaseInfo = currMachineParametersInfo.machineViewResult.DetaileCrewInfo;

            //机组型号
            baseInfo.UnitModel.Head = detaileBaseInfo.UnitModel.Title;
            // Every row follows the same pattern: Title becomes the row Head, Data becomes the
            // displayed Text, and IsVisibility is copied as is. Whether a row is hidden is
            // therefore decided entirely by the view result, not here.
            baseInfo.UnitModel.Text = detaileBaseInfo.UnitModel.Data;
            baseInfo.UnitModel.IsVisibility = detaileBaseInfo.UnitModel.IsVisibility;

            //基本运输重量
            baseInfo.BaseShippingWeight.Head = detaileBaseInfo.BaseShippingWeight.Title;
            baseInfo.BaseShippingWeight.Text = detaileBaseInfo.BaseShippingWeight.Data;
            baseInfo.BaseShippingWeight.IsVisibility = detaileBaseInfo.BaseShippingWeight.IsVisibility;

            //基本机组长度
            baseInfo.BaseCrewLength.Head = detaileBaseInfo.BaseCrewLength.Title;
            baseInfo.BaseCrewLength.Text = detaileBaseInfo.BaseCrewLength.Data;
            baseInfo.BaseCrewLength.IsVisibility = detaileBaseInfo.BaseCrewLength.IsVisibility;


            //基本运行重量
            baseInfo.BaseOperatingWeight.Head = detaileBaseInfo.BaseOperatingWeight.Title;
            baseInfo.BaseOperatingWeight.Text = detaileBaseInfo.BaseOperatingWeight.Data;
            baseInfo.BaseOperatingWeight.IsVisibility = detaileBaseInfo.BaseOperatingWeight.IsVisibility;

            //基本机组宽度
            baseInfo.BaseNetWidth.Head = detaileBaseInfo.BaseNetWidth.Title;
            baseInfo.BaseNetWidth.Text = detaileBaseInfo.BaseNetWidth.Data;
            baseInfo.BaseNetWidth.IsVisibility = detaileBaseInfo.BaseNetWidth.IsVisibility;
            //低温像关      
            baseInfo.BaseCryogenType.Head = detaileBaseInfo.BaseCryogenType.Title;
            baseInfo.BaseCryogenType.Text = detaileBaseInfo.BaseCryogenType.Data;
            baseInfo.BaseCryogenType.IsVisibility = detaileBaseInfo.BaseCryogenType.IsVisibility;
            //基本机组高度
            baseInfo.BaseCrewHeight.Head = detaileBaseInfo.BaseCrewHeight.Title;
            baseInfo.BaseCrewHeight.Text =   detaileBaseInfo.BaseCrewHeight.Data;
            baseInfo.BaseCrewHeight.IsVisibility = detaileBaseInfo.BaseCrewHeight.IsVisibility;
            //制冷剂充注量		
            baseInfo.BaseRefrigerantCharge.Head = detaileBaseInfo.BaseRefrigerantCharge.Title;
            baseInfo.BaseRefrigerantCharge.Text = detaileBaseInfo.BaseRefrigerantCharge.Data;
            baseInfo.BaseRefrigerantCharge.IsVisibility = detaileBaseInfo.BaseRefrigerantCharge.IsVisibility;
            //机组噪音		
            baseInfo.Machinenoise.Head = detaileBaseInfo.Machinenoise.Title;
            baseInfo.Machinenoise.Text = detaileBaseInfo.Machinenoise.Data;
            baseInfo.Machinenoise.IsVisibility = detaileBaseInfo.Machinenoise.IsVisibility;

            // Assigned only after all base rows are filled, so the bound view sees a complete
            // object in a single change notification.
            MachineBase = baseInfo;

            //表格显示
            var detaileTableVisibility = new TableVisibility();
            // Both titles start visible and only the two branches below narrow this, so any
            // working condition mode other than the two tested keeps cooling and heating shown
            // side by side.
            PerformanceColdTitleVisibility = Visibility.Visible;
            PerformanceHostTitleVisibility = Visibility.Visible;

            // Worked cases: Heating mode hides the cooling table and title and sets the column to
            // 0. Refrigeration mode hides the heating table and title and leaves the column at 1.
            // Any other mode keeps both tables and column 1.
            HeatingPerformanceConditionColumn = 1;//制冷制热
            if (currMachineParametersInfo.selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.Heating)
            {
                detaileTableVisibility.IsColdVisibility = false;
                HeatingPerformanceConditionColumn = 0;//制热
                PerformanceColdTitleVisibility = Visibility.Collapsed;

            }
            else if (currMachineParametersInfo.selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.Refrigeration)
            {
                detaileTableVisibility.IsHeatVisibility = false;
                PerformanceHostTitleVisibility = Visibility.Collapsed;
            }
            // The TableVisibility flags are only ever set to false here, so any flag not touched
            // keeps the value the TableVisibility constructor gives it.
            TableColdHostVisibility = detaileTableVisibility;

            //制冷性能
            var coldPerformance = new MachineColdPerformance();
            // When IsPerformanceVisibility is false the block is skipped, but an unfilled
            // MachineColdPerformance is still assigned. This replaces any cooling values left from
            // an earlier call.
            var detailePerformanceInfo = currMachineParametersInfo.machineViewResult.DetailePerformanceInfo;
            if (detailePerformanceInfo.IsPerformanceVisibility)
            {
                //冷却环境干球温度
                coldPerformance.ColdingAmbientDryBulbTemperature.Head = detailePerformanceInfo.AmbientDryBulbTemperature.Title;
                coldPerformance.ColdingAmbientDryBulbTemperature.Text = detailePerformanceInfo.AmbientDryBulbTemperature.Data;
                coldPerformance.ColdingAmbientDryBulbTemperature.IsVisibility = detailePerformanceInfo.AmbientDryBulbTemperature.IsVisibility;

                //冷却出水温度
                coldPerformance.CoolingOutletWaterTemperature.Head = detailePerformanceInfo.OutletWaterTemperature.Title;
                coldPerformance.CoolingOutletWaterTemperature.Text = detailePerformanceInfo.OutletWaterTemperature.Data;
                coldPerformance.CoolingOutletWaterTemperature.IsVisibility = detailePerformanceInfo.OutletWaterTemperature.IsVisibility;

                //冷却入水温度
                coldPerformance.CoolingWaterInletTemperature.Head = detailePerformanceInfo.WaterInletTemperature.Title;
                coldPerformance.CoolingWaterInletTemperature.Text = detailePerformanceInfo.WaterInletTemperature.Data;
                coldPerformance.CoolingWaterInletTemperature.IsVisibility = detailePerformanceInfo.WaterInletTemperature.IsVisibility;

                //冷却出水量
                coldPerformance.CoolingDischarge.Head = detailePerformanceInfo.Discharge.Title;
                coldPerformance.CoolingDischarge.Text = detailePerformanceInfo.Discharge.Data;
                coldPerformance.CoolingDischarge.IsVisibility = detailePerformanceInfo.Discharge.IsVisibility;

                //标称冷却能力
                coldPerformance.NominalCoolingCapacity.Head = detailePerformanceInfo.Capacity.Title;
                coldPerformance.NominalCoolingCapacity.Text = detailePerformanceInfo.Capacity.Data;
                coldPerformance.NominalCoolingCapacity.IsVisibility = detailePerformanceInfo.Capacity.IsVisibility;

                //冷却功率消耗
                coldPerformance.CoolingPowerConsumption.Head = detailePerformanceInfo.PowerConsumption.Title;
                coldPerformance.CoolingPowerConsumption.Text = detailePerformanceInfo.PowerConsumption.Data;
                coldPerformance.CoolingPowerConsumption.IsVisibility = detailePerformanceInfo.PowerConsumption.IsVisibility;

                //冷却 COP
                coldPerformance.CoolingCOP.Head = detailePerformanceInfo.COP.Title;
                coldPerformance.CoolingCOP.Text = detailePerformanceInfo.COP.Data;
                coldPerformance.CoolingCOP.IsVisibility = detailePerformanceInfo.COP.IsVisibility;

                //冷却水压力下降
                coldPerformance.CoolingWaterPressureDrop.Head = detailePerformanceInfo.WaterPressureDrop.Title;
                coldPerformance.CoolingWaterPressureDrop.Text = detailePerformanceInfo.WaterPressureDrop.Data;
                coldPerformance.CoolingWaterPressureDrop.IsVisibility = detailePerformanceInfo.WaterPressureDrop.IsVisibility;

                //SEER
                coldPerformance.CoolingSEER.Head = detailePerformanceInfo.SEER.Title;
                coldPerformance.CoolingSEER.Text = detailePerformanceInfo.SEER.Data;
                coldPerformance.CoolingSEER.IsVisibility = detailePerformanceInfo.SEER.IsVisibility;

                //冷却Nsc
                coldPerformance.CoolingNsc.Head = detailePerformanceInfo.Nsc.Title;
                coldPerformance.CoolingNsc.Text = detailePerformanceInfo.Nsc.Data;
                coldPerformance.CoolingNsc.IsVisibility = detailePerformanceInfo.Nsc.IsVisibility;


                //IPLV
                coldPerformance.CoolingIPLV.Head = detailePerformanceInfo.IPLV.Title;
                coldPerformance.CoolingIPLV.Text = detailePerformanceInfo.IPLV.Data;
                coldPerformance.CoolingIPLV.IsVisibility = detailePerformanceInfo.IPLV.IsVisibility;

            }
            // Assigned whether or not the block ran, so the cooling section always belongs to the
            // current unit.
            ColdPerformance = coldPerformance;

            //制热性能
            var heatPerformance = new MachineHeatPerformance();
            // Same rule as the cooling section: IsPerformanceHVisibility gates every heating row,
            // including both option lists.
            var detailePerformanceHInfo = currMachineParametersInfo.machineViewResult.DetailePerformanceHInfo;
            if (detailePerformanceHInfo.IsPerformanceHVisibility)
            {

                //制热环境干球温度
                heatPerformance.HeatingAmbientDryBulbTemperature.Head = detailePerformanceHInfo.AmbientDryBulbTemperature.Title;
                heatPerformance.HeatingAmbientDryBulbTemperature.Text = detailePerformanceHInfo.AmbientDryBulbTemperature.Data;
                heatPerformance.HeatingAmbientDryBulbTemperature.IsVisibility = detailePerformanceHInfo.AmbientDryBulbTemperature.IsVisibility;

                //制热环境湿球温度
                heatPerformance.HeatingAmbientWetBulbTemperature.Head = detailePerformanceHInfo.AmbientWetBulbTemperature.Title;
                heatPerformance.HeatingAmbientWetBulbTemperature.Text = detailePerformanceHInfo.AmbientWetBulbTemperature.Data;
                heatPerformance.HeatingAmbientWetBulbTemperature.IsVisibility = detailePerformanceHInfo.AmbientWetBulbTemperature.IsVisibility;

                //制热出水温度
                heatPerformance.HeatingOutletWaterTemperature.Head = detailePerformanceHInfo.OutletWaterTemperature.Title;
                heatPerformance.HeatingOutletWaterTemperature.Text = detailePerformanceHInfo.OutletWaterTemperature.Data;
                heatPerformance.HeatingOutletWaterTemperature.IsVisibility = detailePerformanceHInfo.OutletWaterTemperature.IsVisibility;


                //制热入水温度
                heatPerformance.HeatingWaterInletTemperature.Head = detailePerformanceHInfo.WaterInletTemperature.Title;
                heatPerformance.HeatingWaterInletTemperature.Text = detailePerformanceHInfo.WaterInletTemperature.Data;
                heatPerformance.HeatingWaterInletTemperature.IsVisibility = detailePerformanceHInfo.WaterInletTemperature.IsVisibility;

                //制热出水量
                heatPerformance.HeatingDischarge.Head = detailePerformanceHInfo.Discharge.Title;
                heatPerformance.HeatingDischarge.Text = detailePerformanceHInfo.Discharge.Data;
                heatPerformance.HeatingDischarge.IsVisibility = detailePerformanceHInfo.Discharge.IsVisibility;

                //标称制热量
                heatPerformance.NominalHeatingCapacity.Head = detailePerformanceHInfo.Capacity.Title;
                heatPerformance.NominalHeatingCapacity.Text = detailePerformanceHInfo.Capacity.Data;
                heatPerformance.NominalHeatingCapacity.IsVisibility = detailePerformanceHInfo.Capacity.IsVisibility;

                //制热功率消耗
                heatPerformance.HeatingPowerConsumption.Head = detailePerformanceHInfo.PowerConsumption.Title;
                heatPerformance.HeatingPowerConsumption.Text = detailePerformanceHInfo.PowerConsumption.Data;
                heatPerformance.HeatingPowerConsumption.IsVisibility = detailePerformanceHInfo.PowerConsumption.IsVisibility;

                //制热 COP
                heatPerformance.HeatingCOP.Head = detailePerformanceHInfo.COP.Title;
                heatPerformance.HeatingCOP.Text = detailePerformanceHInfo.COP.Data;
                heatPerformance.HeatingCOP.IsVisibility = detailePerformanceHInfo.COP.IsVisibility;

                //制热水压力下降
                heatPerformance.HeatingWaterPressureDrop.Head = detailePerformanceHInfo.WaterPressureDrop.Title;
                heatPerformance.HeatingWaterPressureDrop.Text = detailePerformanceHInfo.WaterPressureDrop.Data;
                heatPerformance.HeatingWaterPressureDrop.IsVisibility = detailePerformanceHInfo.WaterPressureDrop.IsVisibility;

                //制热环境温度选项
                {
                    // Ambient option list: one entry per distinct AmbientTemperature across the
                    // MachineNspScops rows. For example, rows with ambient values A, B and A give
                    // the two options A and B. If MachineNspScops is null, the ?. chain yields a
                    // null list and no items are added.
                    var amList = currMachineParametersInfo.selectionUnitDetail.MachineNspScops?.Select(m => m.AmbientTemperature).Distinct().ToList();

                    heatPerformance.HeatingAmbientTemperatureDataSource.Head = detailePerformanceHInfo.AmbientTemperature.Title;
                    heatPerformance.HeatingAmbientTemperatureDataSource.IsVisibility = detailePerformanceHInfo.AmbientTemperature.IsVisibility;
                    // The preselected ambient value is the current AmbientTemperature.Data. The
                    // combo box handler overwrites that field with each new choice, so a rebuild
                    // keeps the user's last ambient selection.
                    heatPerformance.HeatingAmbientTemperatureDataSource.DefualtValue = detailePerformanceHInfo.AmbientTemperature.Data;
                    // Cleared before filling so the list holds only the current unit's ambient
                    // values.
                    heatPerformance.HeatingAmbientTemperatureDataSource.Items.Clear();
                    if (amList != null && amList.Count > 0)
                    {
                        foreach (var item in amList)
                        {
                            heatPerformance.HeatingAmbientTemperatureDataSource.Items.Add(item);
                        }
                    }

                }

                //制热水温选项
                {
                    // Water temperatures are turned into strings before Distinct, so duplicates
                    // are removed by their text; for example, rows with 35, 45 and 35 give "35"
                    // and "45". The handler later parses the chosen string back to an int.
                    var wtList = currMachineParametersInfo.selectionUnitDetail.MachineNspScops?.Select(m => $"{m.WaterTemperature}").Distinct().ToList();

                    heatPerformance.HeatingWaterTemperatureDataSource.Head = detailePerformanceHInfo.WaterTemperature.Title;
                    heatPerformance.HeatingWaterTemperatureDataSource.IsVisibility = detailePerformanceHInfo.WaterTemperature.IsVisibility;
                    // Preselected from WaterTemperatureSelectItem, the plain integer text the
                    // handler stores, rather than WaterTemperature.Data, which holds the
                    // unit-converted display text.
                    heatPerformance.HeatingWaterTemperatureDataSource.DefualtValue = detailePerformanceHInfo.WaterTemperatureSelectItem;

                    if (wtList != null && wtList.Count > 0)
                    {
                        foreach (var item in wtList)
                        {
                            heatPerformance.HeatingWaterTemperatureDataSource.Items.Add(item);
                        }

                    }
                }

                //制热IPLV(H)
                heatPerformance.HeatingIPLVH.Head = detailePerformanceHInfo.IPLVH.Title;
                heatPerformance.HeatingIPLVH.Text = detailePerformanceHInfo.IPLVH.Data;
                heatPerformance.HeatingIPLVH.IsVisibility = detailePerformanceHInfo.IPLVH.IsVisibility;
                //制热SCOP
                heatPerformance.HeatingSCOP.Head = detailePerformanceHInfo.SCOP.Title;
                heatPerformance.HeatingSCOP.Text = detailePerformanceHInfo.SCOP.Data;
                heatPerformance.HeatingSCOP.IsVisibility = detailePerformanceHInfo.SCOP.IsVisibility;
                //制热Nsh
                heatPerformance.HeatingNsc.Head = detailePerformanceHInfo.Nsh.Title;
                // The Nsh value from the view result is shown in the HeatingNsc row. The combo box
                // handler later replaces this row and writes to Nsh.Data, keeping the two in step.
                heatPerformance.HeatingNsc.Text = detailePerformanceHInfo.Nsh.Data;
                heatPerformance.HeatingNsc.IsVisibility = detailePerformanceHInfo.Nsh.IsVisibility;

            }
            // As with cooling, assigned even when the heating block was skipped. The combo box
            // handler and the DetaileAmbientTemperature setter both write into HeatPerformance
            // rows, so they need this assignment to have happened first.
            HeatPerformance = heatPerformance;


            //空气侧换热器部分
            var airExchanger = new MachineDetaileAirSideHeatExchanger();
            // The air side, water side and compressor sections are copied with no mode check and
            // no section-level visibility check; only each row's own IsVisibility flag hides
            // anything.
            var detaileAirExchangerInfo = currMachineParametersInfo.machineViewResult.DetaileAirExchangerInfo;

            //换热器类型
            airExchanger.TypeOfHeatExchanger.Head = detaileAirExchangerInfo.TypeOfHeatExchanger.Title;
            airExchanger.TypeOfHeatExchanger.Text = detaileAirExchangerInfo.TypeOfHeatExchanger.Data;
            airExchanger.TypeOfHeatExchanger.IsVisibility = detaileAirExchangerInfo.TypeOfHeatExchanger.IsVisibility;

            //风量
            airExchanger.AirVolume.Head = detaileAirExchangerInfo.AirVolume.Title;
            airExchanger.AirVolume.Text = detaileAirExchangerInfo.AirVolume.Data;
            airExchanger.AirVolume.IsVisibility = detaileAirExchangerInfo.AirVolume.IsVisibility;

            //换热管直径
            airExchanger.DiameterOfHeatExchangePipe.Head = detaileAirExchangerInfo.DiameterOfHeatExchangePipe.Title;
            airExchanger.DiameterOfHeatExchangePipe.Text = detaileAirExchangerInfo.DiameterOfHeatExchangePipe.Data;
            airExchanger.DiameterOfHeatExchangePipe.IsVisibility = detaileAirExchangerInfo.DiameterOfHeatExchangePipe.IsVisibility;

            //风机数量
            airExchanger.NumberOfFans.Head = detaileAirExchangerInfo.NumberOfFans.Title;
            airExchanger.NumberOfFans.Text = detaileAirExchangerInfo.NumberOfFans.Data;
            airExchanger.NumberOfFans.IsVisibility = detaileAirExchangerInfo.NumberOfFans.IsVisibility;

            //排数
            airExchanger.RowNumber.Head = detaileAirExchangerInfo.RowNumber.Title;
            airExchanger.RowNumber.Text = detaileAirExchangerInfo.RowNumber.Data;
            airExchanger.RowNumber.IsVisibility = detaileAirExchangerInfo.RowNumber.IsVisibility;

            //马达功率
            airExchanger.MotorPower.Head = detaileAirExchangerInfo.MotorPower.Title;
            airExchanger.MotorPower.Text = detaileAirExchangerInfo.MotorPower.Data;

            airExchanger.MotorPower.IsVisibility = detaileAirExchangerInfo.MotorPower.IsVisibility;

            //换热管壁厚
            airExchanger.WallThicknessOfHeatExchangeTube.Head = detaileAirExchangerInfo.WallThicknessOfHeatExchangeTube.Title;
            airExchanger.WallThicknessOfHeatExchangeTube.Text = detaileAirExchangerInfo.WallThicknessOfHeatExchangeTube.Data;
            airExchanger.WallThicknessOfHeatExchangeTube.IsVisibility = detaileAirExchangerInfo.WallThicknessOfHeatExchangeTube.IsVisibility;

            //风热马达电功率		
            airExchanger.WindHeatMotorElectricity.Head = detaileAirExchangerInfo.WindHeatMotorElectricity.Title;
            airExchanger.WindHeatMotorElectricity.Text = detaileAirExchangerInfo.WindHeatMotorElectricity.Data;
            airExchanger.WindHeatMotorElectricity.IsVisibility = detaileAirExchangerInfo.WindHeatMotorElectricity.IsVisibility;

            // Each section property is assigned once, after its rows are filled, so its binding
            // refreshes one time per rebuild.
            MachineAirExchanger = airExchanger;

            //水侧换热器
            var mtWaterExchanger = new MachineDetaileWaterSideHeatExchanger();
            var detaileWaterExchangerInfo = currMachineParametersInfo.machineViewResult.DetaileWaterExchangerInfo;

            //换热器类型
            mtWaterExchanger.TypeOfHeatExchanger.Head = detaileWaterExchangerInfo.TypeOfHeatExchanger.Title;
            mtWaterExchanger.TypeOfHeatExchanger.Text = detaileWaterExchangerInfo.TypeOfHeatExchanger.Data;
            mtWaterExchanger.TypeOfHeatExchanger.IsVisibility = detaileWaterExchangerInfo.TypeOfHeatExchanger.IsVisibility;

            //水侧换热器型式
            mtWaterExchanger.Model.Head = detaileWaterExchangerInfo.Model.Title;
            mtWaterExchanger.Model.Text = detaileWaterExchangerInfo.Model.Data;
            mtWaterExchanger.Model.IsVisibility = detaileWaterExchangerInfo.Model.IsVisibility;

            //换热管直径
            mtWaterExchanger.DiameterOfHeatExchangePipe.Head = detaileWaterExchangerInfo.DiameterOfHeatExchangePipe.Title;
            mtWaterExchanger.DiameterOfHeatExchangePipe.Text = detaileWaterExchangerInfo.DiameterOfHeatExchangePipe.Data;
            mtWaterExchanger.DiameterOfHeatExchangePipe.IsVisibility = detaileWaterExchangerInfo.DiameterOfHeatExchangePipe.IsVisibility;


            //冷媒
            mtWaterExchanger.Refrigerant.Head = detaileWaterExchangerInfo.Refrigerant.Title;
            mtWaterExchanger.Refrigerant.Text = detaileWaterExchangerInfo.Refrigerant.Data;
            mtWaterExchanger.Refrigerant.IsVisibility = detaileWaterExchangerInfo.Refrigerant.IsVisibility;

            //水换热壁厚		
            mtWaterExchanger.WaterHeatWallThickness.Head = detaileWaterExchangerInfo.WaterHeatWallThickness.Title;
            mtWaterExchanger.WaterHeatWallThickness.Text = detaileWaterExchangerInfo.WaterHeatWallThickness.Data;
            mtWaterExchanger.WaterHeatWallThickness.IsVisibility = detaileWaterExchangerInfo.WaterHeatWallThickness.IsVisibility;

            //防冻溶液浓度		
            mtWaterExchanger.ConcentrationOfRefrigerant.Head = detaileWaterExchangerInfo.ConcentrationOfRefrigerant.Title;
            mtWaterExchanger.ConcentrationOfRefrigerant.Text = detaileWaterExchangerInfo.ConcentrationOfRefrigerant.Data;
            mtWaterExchanger.ConcentrationOfRefrigerant.IsVisibility = detaileWaterExchangerInfo.ConcentrationOfRefrigerant.IsVisibility;

            //筒身长度
            mtWaterExchanger.ShellLength.Head = detaileWaterExchangerInfo.ShellLength.Title;
            mtWaterExchanger.ShellLength.Text = detaileWaterExchangerInfo.ShellLength.Data;
            mtWaterExchanger.ShellLength.IsVisibility = detaileWaterExchangerInfo.ShellLength.IsVisibility;


            //污垢因数		
            mtWaterExchanger.FoulingFactor.Head = detaileWaterExchangerInfo.FoulingFactor.Title;
            mtWaterExchanger.FoulingFactor.Text = detaileWaterExchangerInfo.FoulingFactor.Data;
            mtWaterExchanger.FoulingFactor.IsVisibility = detaileWaterExchangerInfo.FoulingFactor.IsVisibility;

            //筒身直径
            mtWaterExchanger.ShellDiameter.Head = detaileWaterExchangerInfo.ShellDiameter.Title;
            mtWaterExchanger.ShellDiameter.Text = detaileWaterExchangerInfo.ShellDiameter.Data;
            mtWaterExchanger.ShellDiameter.IsVisibility = detaileWaterExchangerInfo.ShellDiameter.IsVisibility;


            //接管方式
            mtWaterExchanger.WaterPipeConnectionMode.Head = detaileWaterExchangerInfo.WaterPipeConnectionMode.Title;
            mtWaterExchanger.WaterPipeConnectionMode.Text = detaileWaterExchangerInfo.WaterPipeConnectionMode.Data;
            mtWaterExchanger.WaterPipeConnectionMode.IsVisibility = detaileWaterExchangerInfo.WaterPipeConnectionMode.IsVisibility;


            //接管直径
            mtWaterExchanger.NozzleDiameter.Head = detaileWaterExchangerInfo.NozzleDiameter.Title;
            mtWaterExchanger.NozzleDiameter.Text = detaileWaterExchangerInfo.NozzleDiameter.Data;
            mtWaterExchanger.NozzleDiameter.IsVisibility = detaileWaterExchangerInfo.NozzleDiameter.IsVisibility;

            //水容量
            mtWaterExchanger.WaterCapacity.Head = detaileWaterExchangerInfo.WaterCapacity.Title;
            mtWaterExchanger.WaterCapacity.Text = detaileWaterExchangerInfo.WaterCapacity.Data;
            mtWaterExchanger.WaterCapacity.IsVisibility = detaileWaterExchangerInfo.WaterCapacity.IsVisibility;

            MachineWaterExchanger = mtWaterExchanger;

            //压缩机
            var mtCompressor = new MachineDetaileCompressor();
            // This compressor section has its own MaximumOperatingCurrent row, separate from the
            // electrical section's row of the same name; each is read from its own view result
            // object.
            var detaileCompressorInfo = currMachineParametersInfo.machineViewResult.DetaileCompressorInfo;

            //类型
            mtCompressor.Type.Head = detaileCompressorInfo.Type.Title;
            mtCompressor.Type.Text = detaileCompressorInfo.Type.Data;
            mtCompressor.Type.IsVisibility = detaileCompressorInfo.Type.IsVisibility;

            //型号
            mtCompressor.Model.Head = detaileCompressorInfo.Model.Title;
            mtCompressor.Model.Text = detaileCompressorInfo.Model.Data;
            mtCompressor.Model.IsVisibility = detaileCompressorInfo.Model.IsVisibility;

            //品牌
            mtCompressor.Brand.Head = detaileCompressorInfo.Brand.Title;
            mtCompressor.Brand.Text = detaileCompressorInfo.Brand.Data;
            mtCompressor.Brand.IsVisibility = detaileCompressorInfo.Brand.IsVisibility;

            //压缩机数量
            mtCompressor.NumberOfCompressors.Head = detaileCompressorInfo.NumberOfCompressors.Title;
            mtCompressor.NumberOfCompressors.Text = detaileCompressorInfo.NumberOfCompressors.Data;
            mtCompressor.NumberOfCompressors.IsVisibility = detaileCompressorInfo.NumberOfCompressors.IsVisibility;

            //润滑油型号
            mtCompressor.LubricatingOilModel.Head = detaileCompressorInfo.LubricatingOilModel.Title;
            mtCompressor.LubricatingOilModel.Text = detaileCompressorInfo.LubricatingOilModel.Data;
            mtCompressor.LubricatingOilModel.IsVisibility = detaileCompressorInfo.LubricatingOilModel.IsVisibility;


            //润滑油充注量	
            mtCompressor.FillingCapacityOfLubricatingOil.Head = detaileCompressorInfo.FillingCapacityOfLubricatingOil.Title;
            mtCompressor.FillingCapacityOfLubricatingOil.Text = detaileCompressorInfo.FillingCapacityOfLubricatingOil.Data;
            mtCompressor.FillingCapacityOfLubricatingOil.IsVisibility = detaileCompressorInfo.FillingCapacityOfLubricatingOil.IsVisibility;

            //压缩机马达额定功率	
            mtCompressor.CompressoMotorConfigurationPower.Head = detaileCompressorInfo.CompressoMotorConfigurationPower.Title;
            mtCompressor.CompressoMotorConfigurationPower.Text = detaileCompressorInfo.CompressoMotorConfigurationPower.Data;
            mtCompressor.CompressoMotorConfigurationPower.IsVisibility = detaileCompressorInfo.CompressoMotorConfigurationPower.IsVisibility;


            //最大运行电流	
            mtCompressor.MaximumOperatingCurrent.Head = detaileCompressorInfo.MaximumOperatingCurrent.Title;
            mtCompressor.MaximumOperatingCurrent.Text = detaileCompressorInfo.MaximumOperatingCurrent.Data;
            mtCompressor.MaximumOperatingCurrent.IsVisibility = detaileCompressorInfo.MaximumOperatingCurrent.IsVisibility;

            //堵转电流
            mtCompressor.LockedRotorCurrent.Head = detaileCompressorInfo.LockedRotorCurrent.Title;
            mtCompressor.LockedRotorCurrent.Text = detaileCompressorInfo.LockedRotorCurrent.Data;
            mtCompressor.LockedRotorCurrent.IsVisibility = detaileCompressorInfo.LockedRotorCurrent.IsVisibility;

            MachineCompressor = mtCompressor;

            // The electrical section draws from two sources: the power supply row comes from
            // DetaileCrewInfo, and every other row comes from DetaileElectInfo.
            var mtElectInfo = new MachineDetaileElectricalInformation();
            var detaileElectInfo = currMachineParametersInfo.machineViewResult.DetaileElectInfo;

            //机组供电
            mtElectInfo.UnitPowerSupply.Head = detaileBaseInfo.UnitPowerSupply.Title;
            // Read from detaileBaseInfo, not detaileElectInfo, so the power supply text follows
            // the base info block of the view result.
            mtElectInfo.UnitPowerSupply.Text = detaileBaseInfo.UnitPowerSupply.Data;
            mtElectInfo.UnitPowerSupply.IsVisibility = detaileBaseInfo.UnitPowerSupply.IsVisibility;

            //额定冷却电流
            mtElectInfo.RatedCoolingCurrent.Head = detaileElectInfo.RatedCoolingCurrent.Title;
            mtElectInfo.RatedCoolingCurrent.Text = detaileElectInfo.RatedCoolingCurrent.Data;
            mtElectInfo.RatedCoolingCurrent.IsVisibility = detaileElectInfo.RatedCoolingCurrent.IsVisibility;

            //额定制热电流
            mtElectInfo.RatedHeatingCurrent.Head = detaileElectInfo.RatedHeatingCurrent.Title;
            mtElectInfo.RatedHeatingCurrent.Text = detaileElectInfo.RatedHeatingCurrent.Data;
            mtElectInfo.RatedHeatingCurrent.IsVisibility = detaileElectInfo.RatedHeatingCurrent.IsVisibility;

            //启动电流
            mtElectInfo.StartingCurrent.Head = detaileElectInfo.StartingCurrent.Title;
            mtElectInfo.StartingCurrent.Text = detaileElectInfo.StartingCurrent.Data;
            mtElectInfo.StartingCurrent.IsVisibility = detaileElectInfo.StartingCurrent.IsVisibility;


            //电源线规格
            mtElectInfo.PowerCordSpecification.Head = detaileElectInfo.PowerCordSpecification.Title;
            mtElectInfo.PowerCordSpecification.Text = detaileElectInfo.PowerCordSpecification.Data;
            mtElectInfo.PowerCordSpecification.IsVisibility = detaileElectInfo.PowerCordSpecification.IsVisibility;

            //手自动切换电流		
            mtElectInfo.ManualSwitchingCurrent.Head = detaileElectInfo.ManualSwitchingCurrent.Title;
            mtElectInfo.ManualSwitchingCurrent.Text = detaileElectInfo.ManualSwitchingCurrent.Data;
            mtElectInfo.ManualSwitchingCurrent.IsVisibility = detaileElectInfo.ManualSwitchingCurrent.IsVisibility;

            //最大运行电流		
            mtElectInfo.MaximumOperatingCurrent.Head = detaileElectInfo.MaximumOperatingCurrent.Title;
            mtElectInfo.MaximumOperatingCurrent.Text = detaileElectInfo.MaximumOperatingCurrent.Data;
            mtElectInfo.MaximumOperatingCurrent.IsVisibility = detaileElectInfo.MaximumOperatingCurrent.IsVisibility;

            //熔断器电流	
            mtElectInfo.FuseCurrent.Head = detaileElectInfo.FuseCurrent.Title;
            mtElectInfo.FuseCurrent.Text = detaileElectInfo.FuseCurrent.Data;
            mtElectInfo.FuseCurrent.IsVisibility = detaileElectInfo.FuseCurrent.IsVisibility;

            //最大运行功率		
            mtElectInfo.MaximumOperatingPower.Head = detaileElectInfo.MaximumOperatingPower.Title;
            mtElectInfo.MaximumOperatingPower.Text = detaileElectInfo.MaximumOperatingPower.Data;
            mtElectInfo.MaximumOperatingPower.IsVisibility = detaileElectInfo.MaximumOperatingPower.IsVisibility;

            // Last step of the rebuild. After this, every section property refers to an object
            // built from the current view result.
            MachineElectInfo = mtElectInfo;
        }

        /// <summary>
        /// The setter stores the value and always raises the notification, even when the value is
        /// unchanged. The string literal must match the property name for bindings to refresh.
        /// </summary>
        public string CurrParalleInMachineCount
        {
            get { return _CurrParalleInMachineCount; }
            set 
            { 
                _CurrParalleInMachineCount = value;
                RaisePropertyChanged("CurrParalleInMachineCount");
            }
        }
        /// <summary>
        /// Replaced whole by SetMachineDetaile. Bindings see flag changes only through this setter,
        /// because the TableVisibility flags are set before the object is assigned here.
        /// </summary>
        public AirCooledProductSelectSystem.CustomControls.DetailControl.TableVisibility TableColdHostVisibility
        {
            get { return _TableColdHostVisibility; }
            set
            {
                _TableColdHostVisibility = value;
                RaisePropertyChanged("TableColdHostVisibility");
            }
        }
        /// <summary>
        /// Like the other section properties below, this setter has no equality check, so every
        /// assignment raises PropertyChanged, including an assignment of the same object.
        /// </summary>
        public MachineDetaileBaseInfo MachineBase
        {
            get { return _MachineBase; }
            set
            {
                _MachineBase = value;
                RaisePropertyChanged("MachineBase");
            }
        }
        /// <summary>
        /// Both the combo box handler and DetaileAmbientTemperature write into rows of this object,
        /// so it must have been assigned by SetMachineDetaile before either runs.
        /// </summary>
        public MachineHeatPerformance HeatPerformance
        {
            get { return _machineHeatPerformance; }
            set
            {
                _machineHeatPerformance = value;
                RaisePropertyChanged("HeatPerformance");
            }
        }
        /// <summary>
        /// Collapsed only in Heating mode and Visible otherwise; it is reset on every
        /// SetMachineDetaile call.
        /// </summary>
        public Visibility PerformanceColdTitleVisibility
        {
            get { return _PerformanceColdTitleVisibility; }
            set
            {
                _PerformanceColdTitleVisibility = value;
                RaisePropertyChanged("PerformanceColdTitleVisibility");
            }
        }

        /// <summary>
        /// Collapsed only in Refrigeration mode and Visible otherwise; it is reset on every
        /// SetMachineDetaile call.
        /// </summary>
        public Visibility PerformanceHostTitleVisibility
        {
            get { return _PerformanceHostTitleVisibility; }
            set
            {
                _PerformanceHostTitleVisibility = value;
                RaisePropertyChanged("PerformanceHostTitleVisibility");
            }
        }
        /// <summary>
        /// Replaced on each rebuild, even by an unfilled object when the cooling performance block
        /// is hidden.
        /// </summary>
        public MachineColdPerformance ColdPerformance
        {
            get { return _machineColdPerformance; }
            set
            {
                _machineColdPerformance = value;
                RaisePropertyChanged("ColdPerformance");
            }
        }

        public MachineDetaileAirSideHeatExchanger MachineAirExchanger
        {
            get { return _MachineAirExchanger; }
            set
            {
                _MachineAirExchanger = value;
                RaisePropertyChanged("MachineAirExchanger");
            }
        }
        public MachineDetaileWaterSideHeatExchanger MachineWaterExchanger
        {
            get { return _MachineWaterExchanger; }
            set
            {
                _MachineWaterExchanger = value;
                RaisePropertyChanged("MachineWaterExchanger");
            }
        }
        public MachineDetaileCompressor MachineCompressor
        {
            get { return _MachineCompressor; }
            set
            {
                _MachineCompressor = value;
                RaisePropertyChanged("MachineCompressor");
            }
        }
        public MachineDetaileElectricalInformation MachineElectInfo
        {
            get { return _MachineElectInfo; }
            set
            {
                _MachineElectInfo = value;
                RaisePropertyChanged("MachineElectInfo");
            }
        }

        /// <summary>
        /// Writing this property sets the HeatingSCOP row text to the value, or to an empty string
        /// when the value is null. It raises no PropertyChanged for itself and needs
        /// HeatPerformance to be assigned. The combo box handler writes the backing field
        /// _AmbientTemperature directly, so it bypasses this setter.
        /// </summary>
        public string DetaileAmbientTemperature
        {
            get { return _AmbientTemperature; }
            set
            {
                _AmbientTemperature = value;

                HeatPerformance.HeatingSCOP.Text = value??"";
            }
        }
        /// <summary>
        /// Shares _WaterTemperature with the combo box handler, which fills it through
        /// int.TryParse. Setting this property raises no notification and does not touch the
        /// heating rows.
        /// </summary>
        public int DetaileWaterTemperature
        {
            get { return _WaterTemperature; }
            set
            {
                _WaterTemperature = value;
            }
        }
        #endregion

        /// <summary>
        /// Each read of this property creates a new DelegateCommand, so two reads return two
        /// distinct command objects. The handler needs CurrMachineParametersInfo with
        /// machineViewResult and selectionUnitDetail set.
        /// </summary>
        public ICommand SelectChangeResultViewPerformanceCmbEvent
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>(arg =>
                {
                    // The sender must be a DetailGirdByCustomCell; with the as cast, any other
                    // type yields null, and the next line dereferences it.
                    var sender = arg.Sender as DetailGirdByCustomCell;
                    var comboboxType = sender.ComboboxType;
                    //制热水温
                    if (comboboxType.Equals("HeatingWaterTemperatureDataSource"))
                    {
                        // The ComboboxType strings match the names of the two data source
                        // properties filled in SetMachineDetaile. TryParse writes straight into
                        // the shared field, and text that is not an integer leaves it at 0; for
                        // example, "45" gives 45 and "abc" gives 0.
                        int.TryParse(sender.SelectValue, out _WaterTemperature);

                        // Stores the parsed integer as text, which SetMachineDetaile uses as the
                        // preselected water option on the next rebuild.
                        CurrMachineParametersInfo.machineViewResult.DetailePerformanceHInfo.WaterTemperatureSelectItem = $"{_WaterTemperature}";
                        // The display text is the value converted from degrees Celsius into the
                        // current engineering temperature unit and then formatted by
                        // AfterValidBitValueUnitText(2). The raw integer stays in
                        // _WaterTemperature for row matching.
                        CurrMachineParametersInfo.machineViewResult.DetailePerformanceHInfo.WaterTemperature.Data = _unitConvert.TemperatureCastTo(_WaterTemperature, "℃", EngineeringUnit.Temperature).AfterValidBitValueUnitText(2);
                    }
                    //制热环境干球温度
                    if (comboboxType.Equals("HeatingAmbientTemperatureDataSource"))
                    {
                        // The ambient choice is kept as the raw selected string, with no parsing,
                        // because rows are matched on AmbientTemperature as text.
                        _AmbientTemperature = sender.SelectValue;
                        CurrMachineParametersInfo.machineViewResult.DetailePerformanceHInfo.AmbientTemperature.Data = _AmbientTemperature;
                    }
                    // Both branches fall through to here, so the lookup runs after either combo
                    // box changes. It stops until an ambient temperature has been chosen, but
                    // otherwise runs with whatever _WaterTemperature currently holds.
                    if (string.IsNullOrWhiteSpace(_AmbientTemperature))
                    {
                        return;
                    }
                    // Read from CurrMachineParametersInfo on each event, so the rows are those of
                    // the unit that is current when the selection is made.
                    var msList = CurrMachineParametersInfo.selectionUnitDetail.MachineNspScops;

                    if (msList == null)
                    {
                        return;
                    }

                    // Finds the first row whose ambient text matches ignoring case, through
                    // ToLower on both sides, and whose water temperature equals the parsed
                    // integer. For example, ambient "A" with water 45 matches a row holding "a"
                    // and 45. Every row needs a non-null AmbientTemperature for ToLower. No match
                    // gives null, and the ?. below then passes null values on.
                    MachineNspScopDto machineNspScop = msList.Where(m => m.AmbientTemperature.ToLower() == _AmbientTemperature.ToLower() && m.WaterTemperature == _WaterTemperature).Distinct().ToList().FirstOrDefault(); ;

                    //重组  
                    if (sender.SCOP != null)
                    {
                        // BaseScop goes through NumberOpt.NumberValidBit with 4 and is then joined
                        // with the kW/kW unit by GetTextUnitValue. When no row matched, the value
                        // passed in is null.
                        var scopText = GetTextUnitValue(NumberOpt.NumberValidBit(machineNspScop?.BaseScop, 4), "kW/kW");
                        // The new row keeps the old Head and takes the fresh Text. IsVisibility is
                        // not set in the initializer, so it keeps whatever BaseDetail starts with.
                        BaseDetail baseDetail = new BaseDetail { Text = scopText, Head = HeatPerformance.HeatingSCOP.Head };
                        sender.SCOP.Source = baseDetail;
                        // The cell's Source and HeatPerformance.HeatingSCOP now refer to the same
                        // new object, so the cell and the model show the same text.
                        HeatPerformance.HeatingSCOP = baseDetail;

                        // Written back into machineViewResult so that a later SetMachineDetaile
                        // rebuild shows this SCOP instead of the earlier one.
                        CurrMachineParametersInfo.machineViewResult.DetailePerformanceHInfo.SCOP.Data = scopText;
                    }

                    //部分负荷能效                   
                    if (sender.Nsc != null)
                    {
                        // BaseNsp is turned into text by interpolation, so when no row matched it
                        // becomes an empty string before GetTextUnitValue attaches the percent
                        // unit.
                        var NscText = GetTextUnitValue($"{machineNspScop?.BaseNsp}", "%");
                        BaseDetail baseDetail = new BaseDetail { Text = NscText, Head = HeatPerformance.HeatingNsc.Head };
                        sender.Nsc.Source = baseDetail;
                        HeatPerformance.HeatingNsc = baseDetail;

                        // SetMachineDetaile copies the heating Nsh field into HeatingNsc, so this
                        // write keeps a rebuilt screen in step with the current selection.
                        CurrMachineParametersInfo.machineViewResult.DetailePerformanceHInfo.Nsh.Data = NscText;
                    }
                });
            }
        }

        /// <summary>
        /// These NPLV members hold the texts and the working condition for the NPLV/IPLV
        /// description. Each setter raises PropertyChanged through nameof, so the notification name
        /// follows a rename.
        /// </summary>
        public string NPLVStandardName { get => _NPLVStandardName; set { _NPLVStandardName = value; RaisePropertyChanged(nameof(NPLVStandardName)); } }
        public string NPLVKWKW { get => _NPLVKWKW; set { _NPLVKWKW = value; RaisePropertyChanged(nameof(NPLVKWKW)); } }
        public string NPLVKWTON { get => _NPLVKWTON; set { _NPLVKWTON = value; RaisePropertyChanged(nameof(NPLVKWTON)); } }

        /// <summary>
        /// The getter returns the full sentence, not the raw value that was set. For example,
        /// setting "X" makes it return "The IPLV or NPLV is calculated in accordance with the X as
        /// follows:". Assigning the getter's result back would wrap the sentence twice.
        /// </summary>
        public string NPLVDesc
        {
            get => _NPLVDesc;
            set
            {
                _NPLVDesc = $"The IPLV or NPLV is calculated in accordance with the {value} as follows:";
                RaisePropertyChanged(nameof(NPLVDesc));
            }
        }
        public string NPLVCalcDesc { get => _NPLVCalcDesc; set { _NPLVCalcDesc = value; RaisePropertyChanged(nameof(NPLVCalcDesc)); } }
        /// <summary>
        /// Holds an EnumConditionModel that is separate from the WorkingConditionModel
        /// SetMachineDetaile reads from selectionUnit; in this code neither value is derived from
        /// the other.
        /// </summary>
        public EnumConditionModel NPLVWorkingCondition { get => _NPLVWorkingCondition; set { _NPLVWorkingCondition = value; RaisePropertyChanged(nameof(NPLVWorkingCondition)); } }
    }
}
