/*
 * Exercises selection and performance calculation end to end against the sample unit data. Each
 * test builds a licensed container, resolves the application services and asserts fixed values
 * taken from that data. Input builds one shared selection condition. Unit filters the candidates
 * and calculates the one named by crew model. Machine1 builds a raw calculation request from
 * machine 1's full-load table, so the interpolation and correction services can be called
 * directly. Tests block on async calls with .Result and set static state before resolving, so they
 * rely on the serial run configured for the assembly.
 */
using System;
using System.IO;
using System.Linq;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using ALRITRA.IApplicationServices;
using ALRITRA.ValueObjects;
using Xunit;

namespace ALRITRA.Tests
{
    /// <summary>
    /// 选型与性能计算：在随程序发布的示例机组数据上（MainSQLite.sql）
    /// </summary>
    public class SelectionTests
    {
        /// <summary>
        /// Builds a container licensed for brand 1, series 1 and 2, plus any permission keys given.
        /// </summary>
        private static TestContainer Licensed(params string[] permissions)
        {
            // The static brand id is set to 1 before the container is built, the same brand the
            // licence grants, so filtering sees the licensed series.
            ALRITRAConsts.BrandId = 1;
            return TestContainer.Licensed(TestAccredit.For(1, new[] { 1, 2 }, permissions));
        }

        /// <summary>
        /// 出水 7 ℃（流量系数 0.172）、环境 35 ℃ 的选型条件，容量允许 -10 % ~ +50 %
        /// </summary>
        private static SelectionInputDto Input(WorkingConditionModel model, decimal capacity)
        {
            // The same range serves cooling and heating. By the summary's reading, capacity 120
            // spans 108 to 180, so ACS130H at 130 fits and a request of 200 (180 to 300) is beyond
            // it.
            var range = new SelectionCapacityDto { Capacity = capacity, Offset = new OffsetDto { Up = 50, Down = -10 } };
            return new SelectionInputDto
            {
                Area = new AreaDto { Id = 1 },
                BaseInfo = new SelectionBaseInfoDto { Frequency = 50, SupplyVoltage = 400 },
                WorkingCondition = new SelectionWorkingConditionDto
                {
                    Model = model,
                    Norm = "GB/T18430.1",
                    NormH = "GB/T25127",
                    SelectionCriteria = new SelectionCriteriaDto { SeriesId = new[] { 1, 2 }, UseR = true, UseH = true, SelectionCapacity = range, SelectionCapacityH = range },
                    WindsideHeatExchangerWorkingCondition = new WindsideHeatExchangerWorkingConditionDto { CoolingDryBulbTemperature = 35, HotDryBulbTemperature = 7, HotWetBulbTemperature = 6 },
                    WatersideHeatExchangerWorkingCondition = new WatersideHeatExchangerWorkingConditionDto
                    {
                        SecondaryRefrigerant = "",
                        FoulingFactor = 0.018m,
                        WatersideHeatExchangerWorkingConditionModel = WatersideHeatExchangerWorkingConditionModel.OutletWaterTemperature,
                        WatersideHeatExchangerWorkingConditionModelH = WatersideHeatExchangerWorkingConditionModel.OutletWaterTemperature,
                        OutletWaterTemperature = 7,
                        FlowCoefficient = 0.172m,
                        OutletWaterTemperatureH = 45,
                        FlowCoefficientH = 0.172m
                    }
                }
            };
        }

        /// <summary>
        /// Picks the candidate by crew model and returns its calculated result; First throws if
        /// filtering did not return that model.
        /// </summary>
        private static SelectionUnitDto Unit(ISelectionApplicationService selection, SelectionInputDto input, string crewModel, bool isParallel = false)
        {
            // .Result blocks on the async call, and any failure surfaces wrapped in an
            // AggregateException.
            var unit = selection.FilterUnitAsync(input).Result.First(o => o.MachineBrandCrewModel.CrewModel == crewModel);
            return selection.GetCalculateResultAsync(unit, isParallel).Result;
        }

        /// <summary>
        /// 机组 1（ACS065H）的制冷满负荷性能点
        /// </summary>
        private static UnitCalculateDto Machine1(TestContainer app, decimal outletWaterTemperature, decimal environmentTemperature)
        {
            // Only machine 1's full-load rows are mapped, keeping just the fields the
            // interpolation needs.
            var performances = app.Resolve<IMachinePerformanceApplicationService>()
                .GetMachinePerformances(new QueryMachinePerformanceDto { MachineId = new[] { 1 }, Type = MachinePerformanceType.FullLoad });
            // RatedFlow 11.18 is 0.172 × 65, the flow coefficient times this machine's 65 capacity
            // at 7 ℃ and 35 ℃.
            return new UnitCalculateDto
            {
                Performances = performances.Select(o => new Performance { Load = o.Load, LeavingWaterTemp = o.LeavingWaterTemp, AmbientTemperature = o.AmbientTemperature, RefrigeratingOutput = o.RefrigeratingOutput, OutputPowerOne = o.OutputPowerOne }).ToList(),
                RatedFlow = 11.18m,
                MachineLoadOrHz = 100,
                Mode = UnitCalculateMode.OutletWaterTemperature,
                FlowCoefficient = 0.172m,
                FoulingFactor = 0.018m,
                OutletWaterTemperature = outletWaterTemperature,
                EnvironmentTemperature = environmentTemperature
            };
        }

        [Fact]
        public void Filter_returns_the_licensed_machines_and_keeps_type_1_models_behind_their_permission()
        {
            // Without extra permissions only type 2 models come back, in the order asserted, each
            // with 48 cooling and 48 heating performance rows.
            using (var app = Licensed())
            {
                var units = app.Resolve<ISelectionApplicationService>().FilterUnitAsync(Input(WorkingConditionModel.Cooling, 120)).Result;
                Assert.Equal(new[] { "ACS065H", "ACS130H", "ACM260H" }, units.Select(o => o.MachineBrandCrewModel.CrewModel));
                Assert.All(units, o => Assert.Equal(2, o.MachineBrandCrewModel.Type));
                Assert.Equal(48, units[0].MachinePerformances.Count);
                Assert.Equal(48, units[0].MachinePerformancesH.Count);

                // A fresh input is used so the 60 Hz and 460 V change does not leak into the other
                // calls; no sample unit matches that supply.
                var input = Input(WorkingConditionModel.Cooling, 120);
                input.BaseInfo.Frequency = 60;
                input.BaseInfo.SupplyVoltage = 460;
                Assert.Empty(app.Resolve<ISelectionApplicationService>().FilterUnitAsync(input).Result);
            }
            // With the "s.kxxgjz" permission key, three type 1 models also appear.
            using (var app = Licensed("s.kxxgjz"))
            {
                var units = app.Resolve<ISelectionApplicationService>().FilterUnitAsync(Input(WorkingConditionModel.Cooling, 120)).Result;
                Assert.Equal(3, units.Count(o => o.MachineBrandCrewModel.Type == 1));
                // ACM200H's rows carry only the 25, 50 and 75 load levels; Distinct and OrderBy
                // make the comparison independent of row order.
                Assert.Equal(new[] { 25m, 50m, 75m }, units.Single(o => o.MachineBrandCrewModel.CrewModel == "ACM200H").MachinePerformances.Select(o => o.Load).Distinct().OrderBy(o => o));
            }
        }

        [Fact]
        public void A_fixed_speed_machine_at_a_sample_point_with_its_water_side_and_detail()
        {
            using var app = Licensed();
            var selection = app.Resolve<ISelectionApplicationService>();
            // At 7 ℃ and 35 ℃ ACS130H sits on a table point, so the values are exact: COP is 130 /
            // 42.5 and flow 22.36 is 0.172 × 130.
            var unit = Unit(selection, Input(WorkingConditionModel.Cooling, 120), "ACS130H");
            Assert.Equal(130m, unit.UnitCalculate.QcBrine);
            Assert.Equal(42.5m, unit.UnitCalculate.PcBrine);
            Assert.Equal(130m / 42.5m, unit.UnitCalculate.COP);
            Assert.Equal(22.36m, unit.UnitCalculate.VcBrine);

            // Water-side pressure drop, lift, noise and water curves are read from the sample data
            // for this unit. A fixed-speed unit gets no standard machine.
            Assert.Equal(50m, selection.GetWPDResultAsync(unit).Result.WatersidePressureDrop);
            var lift = selection.GetLiftResultAsync(unit).Result;
            Assert.Equal(new[] { 20m, 32m, 12m }, new[] { lift.Lift, lift.HeightLift, lift.LowLift });
            var detail = selection.GetDetailAsync(unit).Result;
            Assert.Equal(72m, detail.MachineNoise.Total);
            Assert.Equal(5, detail.MachineWaterCurves.Count);
            Assert.Null(selection.GetStandardMachineAsync(unit).Result);

            var input = Input(WorkingConditionModel.Cooling, 120);
            // Feeding back the flow that the outlet-temperature mode produced (22.36) must
            // reproduce the same 130 capacity.
            input.WorkingCondition.WatersideHeatExchangerWorkingCondition.WatersideHeatExchangerWorkingConditionModel = WatersideHeatExchangerWorkingConditionModel.WaterFlow;
            input.WorkingCondition.WatersideHeatExchangerWorkingCondition.WaterFlow = 22.36m;
            Assert.Equal(130m, Unit(selection, input, "ACS130H").UnitCalculate.QcBrine);
            // In temperature-difference mode the given inlet temperature of 12 is carried through
            // to Tin.
            input.WorkingCondition.WatersideHeatExchangerWorkingCondition.WatersideHeatExchangerWorkingConditionModel = WatersideHeatExchangerWorkingConditionModel.TemperatureDifference;
            input.WorkingCondition.WatersideHeatExchangerWorkingCondition.WaterInletTemperature = 12;
            Assert.Equal(12m, Unit(selection, input, "ACS130H").UnitCalculate.Tin);

            // 没有机组达到的容量：计算结果为空
            Assert.Null(Unit(selection, Input(WorkingConditionModel.Cooling, 200), "ACS130H").UnitCalculate);
        }

        [Fact]
        public void An_inverter_machine_matches_the_capacity_and_finds_its_standard_model()
        {
            using var app = Licensed();
            var selection = app.Resolve<ISelectionApplicationService>();
            // Capacity 180 is below ACM260H's 260 full load, so an inverter unit is run at part
            // load. The resulting load lies between 50 and 75, and capacity is matched to 6
            // decimals.
            var unit = Unit(selection, Input(WorkingConditionModel.Cooling, 180), "ACM260H");
            Assert.Equal(180m, Math.Round(unit.UnitCalculate.QcBrine.Value, 6));
            Assert.InRange(unit.UnitCalculate.LoadOrHz.Value, 50m, 75m);
            Assert.Equal(260m, unit.MaxUnitCalculate.QcBrine);
            // With the parallel flag set, the result stays at the full 260 instead of matching
            // 180.
            Assert.Equal(260m, Unit(selection, Input(WorkingConditionModel.Cooling, 180), "ACM260H", true).UnitCalculate.QcBrine);

            // The inverter unit's standard model is ACM200H, reported at 195 capacity and load 75.
            var standard = selection.GetStandardMachineAsync(unit).Result;
            Assert.Equal("ACM200H", standard.MachineBrandCrewModel.CrewModel);
            Assert.Equal(195m, standard.UnitCalculate.QrWater);
            Assert.Equal(75m, standard.UnitCalculate.LoadOrHz);

            // 制热的标准机型按制热工况（环境 7 ℃、出水 45 ℃）计算
            var heating = selection.GetStandardMachineAsync(Unit(selection, Input(WorkingConditionModel.Heating, 200), "ACM260H")).Result;
            Assert.Equal("ACM260HS", heating.MachineBrandCrewModel.CrewModel);
            Assert.Equal(275m, heating.UnitCalculateH.QrWater);
        }

        [Fact]
        public void Cooling_and_heating_with_the_heating_norms()
        {
            using var app = Licensed();
            var selection = app.Resolve<ISelectionApplicationService>();
            // CoolingAndHot fills both the cooling result and the heating result (UnitCalculateH)
            // for the same unit.
            var input = Input(WorkingConditionModel.CoolingAndHot, 120);
            var unit = Unit(selection, input, "ACS130H");
            Assert.Equal(130m, unit.UnitCalculate.QcBrine);
            Assert.Equal(138m, unit.UnitCalculateH.QrWater);
            // IPLVH depends on NormH: 3.3 under GB/T25127, and 4.12 once NormH is switched to
            // EN14825 and the unit recalculated.
            Assert.Equal(3.3m, selection.GetIPLVResultAsync(unit).Result.IPLVH);
            Assert.True(selection.GetWPDResultAsync(unit).Result.WatersidePressureDropH > 50m);

            input.WorkingCondition.NormH = "EN14825";
            Assert.Equal(4.12m, selection.GetIPLVResultAsync(Unit(selection, input, "ACS130H")).Result.IPLVH);
        }

        [Fact]
        public void Performance_is_read_at_a_point_interpolated_between_points_and_fails_outside_them()
        {
            using var app = Licensed();
            var selection = app.Resolve<ISelectionApplicationService>();
            // 7 ℃ and 35 ℃ is a table point for machine 1, so the values come straight from that
            // row.
            var atPoint = selection.GetUnitCalculateValueObjectAsync(Machine1(app, 7, 35)).Result;
            Assert.Equal(new[] { 65m, 21m }, new[] { atPoint.QrWater.Value, atPoint.PrWater.Value });
            Assert.Equal(65m, atPoint.QcBrine);

            // (6 ℃, 30 ℃) 在 (5/7 ℃ × 25/35 ℃) 四点中间：取四点平均
            var between = selection.GetUnitCalculateValueObjectAsync(Machine1(app, 6, 30)).Result;
            Assert.Equal((66m + 61.1m + 70.2m + 65m) / 4, between.QrWater);
            Assert.Equal((18.8m + 21.4m + 18.5m + 21m) / 4, between.PrWater);

            // A 50 ℃ ambient is outside the table. ThrowsAny is used because .Result wraps the
            // failure in an AggregateException.
            Assert.ThrowsAny<Exception>(() => selection.GetUnitCalculateValueObjectAsync(Machine1(app, 7, 50)).Result);
        }

        [Fact]
        public void Correction_tables_change_capacity_and_power()
        {
            using var app = Licensed();
            var plv = app.Resolve<IPLVApplicationService>();
            var dto = Machine1(app, 7, 35);
            // 20 % ethylene glycol, 1000 m elevation and fouling 0.044 each select a correction
            // factor from their tables.
            dto.SecondaryRefrigerant = "EthyleneGlycol";
            dto.SecondaryRefrigerantConcentration = 20;
            dto.Elevation = 1000;
            dto.FoulingFactor = 0.044m;
            var ucvo = plv.UnitCalculate(dto).Result;
            Assert.Equal(new[] { 0.982m, 1.12m, 1.05m }, new[] { ucvo.Ceg.Value, ucvo.WPDeg.Value, ucvo.Feg.Value });
            Assert.Equal(new[] { 0.984m, 89.9m, 0.987m }, new[] { ucvo.Cet.Value, ucvo.Aet.Value, ucvo.Csf.Value });
            // The total factor Ct equals the product Cf × Ceg × Cet × Csf; rounding both sides to
            // 6 places absorbs decimal rounding in the product.
            Assert.Equal(Math.Round(ucvo.Cf.Value * ucvo.Ceg.Value * ucvo.Cet.Value * ucvo.Csf.Value, 6), Math.Round(ucvo.Ct.Value, 6));
            // Ceg × Cet × Csf alone is about 0.954, so the corrected capacity falls below 96 % of
            // the raw 65.
            Assert.True(ucvo.QcBrine < 65m * 0.96m);

            // 25 %, 750 m and fouling 0.065 land on other table entries, giving the smaller
            // factors asserted next.
            dto.SecondaryRefrigerantConcentration = 25;
            dto.Elevation = 750;
            dto.FoulingFactor = 0.065m;
            ucvo = plv.UnitCalculate(dto).Result;
            Assert.Equal(new[] { 0.977m, 0.988m, 0.98m }, new[] { ucvo.Ceg.Value, ucvo.Cet.Value, ucvo.Csf.Value });
        }

        [Fact]
        public void IPLV_and_NPLV_come_from_the_norm_weights_and_the_part_load_points()
        {
            using var app = Licensed();
            var selection = app.Resolve<ISelectionApplicationService>();
            var plv = app.Resolve<IPLVApplicationService>();
            var unit = Unit(selection, Input(WorkingConditionModel.Cooling, 120), "ACS130H");

            var norms = plv.GetIPLVNorms();
            // Each norm's weights must add up to 1, so IPLV is a weighted mean of the part-load
            // COPs.
            Assert.All(norms.Values, o => Assert.Equal(1m, o.Sum(n => n.Weight)));
            var points = plv.GetIPLVAsync(unit, "GB/T18430.1").Result;
            // The GB/T18430.1 points sit at 100, 75, 50 and 25 % of the 130 full-load capacity.
            Assert.Equal(new[] { 130m, 97.5m, 65m, 32.5m }, points.Select(o => o.CoolingCapacity.Value));
            // Zip pairs the points with the norm entries in order, so the points must come back in
            // the norm's order.
            Assert.Equal(points.Zip(norms["GB/T18430.1"], (p, n) => p.COP.Value * n.Weight).Sum(), selection.GetIPLVResultAsync(unit).Result.IPLV);
            Assert.InRange(unit.IPLV, 3.4m, 3.8m);

            // At 35 ℃ two NPLV norms are offered, in the order asserted.
            Assert.Equal(new[] { "AHRI550/590", "AHRI551/591" }, plv.GetNPLVNorms(35).Keys);
            var nplv = plv.GetNPLVAsync(unit, "AHRI551/591").Result;
            // The first NPLV point is the full-load point, so its COP equals the unit's own COP.
            Assert.Equal(unit.UnitCalculate.COP, nplv[0].COP.Value);
            // The overload taking machine, performances, condition and result separately yields
            // the four points for the same norm.
            Assert.Equal(4, plv.GetIPLVAsync(unit.Machine, unit.MachinePerformances, unit.SelectionWorkingCondition, unit.UnitCalculate, "AHRI551/591").Result.Count);

            // The load line lists loads from 100 down to 25; with the extra flag set to true the
            // call returns null.
            Assert.Equal(new[] { 100m, 75m, 50m, 25m }, plv.GetLoadLineAsync(unit, points).Result.Select(o => o.Load));
            Assert.Null(plv.GetLoadLineAsync(unit, points, true).Result);

            var norm = norms["GB/T18430.1"][0];
            // With the first norm entry (the full-load one), both the single-unit and two-unit
            // overloads reproduce the unit's COP.
            Assert.Equal(unit.UnitCalculate.COP, plv.GetPLVAsync(2, unit.UnitCalculate, norm).Result.COP.Value);
            Assert.Equal(unit.UnitCalculate.COP, plv.GetPLVAsync(2, 2, unit.UnitCalculate, unit.UnitCalculate, norm).Result.COP.Value);
            var flow = points[1].VolumeFlow.Value;
            // For the 75 % point, the single-unit overload returns that point's COP, and the
            // two-unit overload keeps its volume flow.
            Assert.Equal(points[1].COP.Value, plv.GetPLVAsync(2, unit.UnitCalculate, points[1]).Result.COP.Value);
            var twoUnits = plv.GetPLVAsync(2, 2, unit.UnitCalculate, unit.UnitCalculate, points[1]).Result;
            Assert.NotNull(twoUnits.COP);
            Assert.Equal(flow, twoUnits.VolumeFlow.Value);

            var performances = unit.MachinePerformances.Select(o => new Performance { Load = o.Load, RefrigeratingOutput = o.RefrigeratingOutput, OutputPowerOne = o.OutputPowerOne }).ToList();
            // Fixed performances scale each RefrigeratingOutput by the result's Cf.
            Assert.Equal(performances[0].RefrigeratingOutput * unit.UnitCalculate.Cf, plv.GetFixedPerformances(unit.UnitCalculate, performances).First().RefrigeratingOutput);
            // Reading the 100 % rows at 7 ℃ and 35 ℃ returns capacity, power and a third value of
            // 0.
            Assert.Equal(new[] { 130m, 42.5m, 0m }, plv.GetMachinePerformanceDouble(unit.MachinePerformances.Where(o => o.Load == 100).ToList(), 7, 35));
        }

        [Fact]
        public void Parallel_units_split_the_water_flow_and_the_total_capacity()
        {
            using var app = Licensed();
            var plv = app.Resolve<IPLVApplicationService>();
            var performances = app.Resolve<IMachinePerformanceApplicationService>()
                .GetMachinePerformances(new QueryMachinePerformanceDto { MachineId = new[] { 1, 2 }, Type = MachinePerformanceType.FullLoad })
                .Select(o => new Performance { MachineId = o.MachineId, Load = o.Load, LeavingWaterTemp = o.LeavingWaterTemp, AmbientTemperature = o.AmbientTemperature, RefrigeratingOutput = o.RefrigeratingOutput, OutputPowerOne = o.OutputPowerOne })
                .ToList();
            // Machine 1 (65) and machine 2 (130) share a total flow of 33.54, which equals 11.18 +
            // 22.36.
            var dto = new DoubleUnitCalculateDto
            {
                APerformances = performances.Where(o => o.MachineId == 1).ToList(),
                BPerformances = performances.Where(o => o.MachineId == 2).ToList(),
                ARatedFlow = 11.18m,
                BRatedFlow = 22.36m,
                WaterFlow = 33.54m,
                OutletWaterTemperature = 7,
                EnvironmentTemperature = 35,
                FoulingFactor = 0.018m
            };
            // When the rated flows already split the total in the capacity ratio 1 : 2, each unit
            // simply gets its rated flow.
            var flows = plv.DoubleUnitCalculate(dto).Result;
            Assert.Equal(new[] { 11.18m, 22.36m }, new[] { flows.AWaterFlow, flows.BWaterFlow });

            // B 的额定流量偏小：流量修正改变冷量比，水量按收敛后的冷量比分配
            dto.BRatedFlow = 11.18m;
            // With both rated flows at 11.18, the flow correction changes the capacity ratio, so
            // the split is iterated. The final flow ratio must equal the ratio of capacities
            // recomputed at those flows, to 4 places.
            flows = plv.DoubleUnitCalculate(dto).Result;
            // Recomputes one unit's capacity in water-flow mode at a given flow, using the same
            // conditions as the split.
            decimal Capacity(System.Collections.Generic.IEnumerable<Performance> performances, decimal waterFlow) => plv.UnitCalculate(new UnitCalculateDto { Performances = performances, RatedFlow = 11.18m, WaterFlow = waterFlow, Mode = UnitCalculateMode.WaterFlow, MachineLoadOrHz = 100, OutletWaterTemperature = 7, EnvironmentTemperature = 35, FoulingFactor = 0.018m }).Result.QcBrine.Value;
            Assert.Equal(Math.Round(flows.AWaterFlow / flows.BWaterFlow, 4), Math.Round(Capacity(dto.APerformances, flows.AWaterFlow) / Capacity(dto.BPerformances, flows.BWaterFlow), 4));

            var units = new[] { new ParallelUnitInfoDto { Name = "ACS130H", Capacity = 130, Area = 4.3m }, new ParallelUnitInfoDto { Name = "ACM260H", Capacity = 260, Area = 8.8m } };
            // For a demand of 500 with these two models, two combinations are returned, both
            // totalling 390 (130 + 260, or 3 × 130).
            var cases = app.Resolve<ISelectionApplicationService>().CalculateCase(500, units, null);
            // Keys are model name and count joined by an underscore, with models separated by "|".
            Assert.Equal(new[] { "ACS130H_1|ACM260H_1", "ACS130H_3" }, cases.Select(o => o.Key));
            Assert.All(cases, o => Assert.Equal(390m, o.Capacity));
        }

        [Fact]
        public void Norms_are_written_once_under_the_resource_folder_and_read_back_signed()
        {
            string file;
            using (var app = Licensed())
            {
                // The sample data yields seven norms, two of them named GB/T18430.1, and writes
                // the norm file under the temporary data folder.
                var norms = app.Resolve<IResourceApplicationService>().GetNorms();
                Assert.Equal(7, norms.Count);
                Assert.Equal(2, norms.Count(o => o.Name == "GB/T18430.1"));
                // The file path is built from AppData, "Resources", the resource version and the
                // norm file name.
                file = Path.Combine(ALRITRAConsts.AppData, "Resources", ALRITRAConsts.ResourceVer, ALRITRAConsts.NormFile);
                Assert.True(File.Exists(file));

                // 已有的文件不再被覆盖：改动后签名不符，读不出
                File.WriteAllText(file, File.ReadAllText(file).Replace("GB/T25127", "GB/T00000"));
                Assert.Empty(app.Resolve<IResourceApplicationService>().GetNorms());
            }
        }
    }
}
