/*
 * Checks the read-only queries over the machine database, each from a TestContainer licensed
 * through TestAccredit. Licensed sets the static BrandId before building, so tests share that
 * value. Queries are asserted against the rows of the shipped data: brands, areas, series and
 * subseries, machines with their parsed JSON columns, performance tables and their ranges,
 * water-side data, drawings, noise, IPLV, crew models, parameters, correction tables and voltage
 * supplies. Two tests show that a licence limiting brand or series hides the rows it does not
 * cover.
 */
using System.Linq;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using ALRITRA.IApplicationServices;
using Xunit;

namespace ALRITRA.Tests
{
    /// <summary>
    /// 机组数据查询：数据库由随程序发布的 MainSQLite.sql 在临时目录中建立
    /// </summary>
    public class MachineQueryTests
    {
        /// <summary>
        /// With no series given, the licence covers series 1 and 2. BrandId is static and stays 1
        /// for later tests.
        /// </summary>
        private static TestContainer Licensed(params int[] series)
        {
            ALRITRAConsts.BrandId = 1;
            return TestContainer.Licensed(TestAccredit.For(1, series.Length == 0 ? new[] { 1, 2 } : series));
        }

        [Fact]
        public void Brands_come_from_the_database_and_an_unlicensed_brand_is_not_returned()
        {
            using (var app = Licensed())
            {
                var brands = app.Resolve<IBrandApplicationService>();
                Assert.Equal("ALRITRA", Assert.Single(brands.GetBrands()).Name);
                Assert.Equal("alritra.png", Assert.Single(brands.GetBrands(new QueryBrandListDto { Ids = new[] { 1 } })).Logo);
                Assert.Equal("ALRITRA", brands.GetBrand(new QueryBrandDto { Id = 1 }).Name);
            }
            // This licence hides brand 1: GetBrand gives null and GetBrands an empty list.
            using (var app = TestContainer.Licensed(TestAccredit.For(2, new[] { 1, 2 })))
            {
                var brands = app.Resolve<IBrandApplicationService>();
                Assert.Null(brands.GetBrand(new QueryBrandDto { Id = 1 }));
                Assert.Empty(brands.GetBrands());
            }
        }

        [Fact]
        public void Areas_series_and_subseries()
        {
            using var app = Licensed(1);
            var area = Assert.Single(app.Resolve<IAreaApplicationService>().GetArea());
            // The area's series list holds both series even though the licence covers only series
            // 1, while GetSeries below returns only ACS.
            Assert.Equal(new[] { 1, 2 }, app.Resolve<IAreaApplicationService>().GetSeriesId(area));

            var series = app.Resolve<ISeriesApplicationService>();
            Assert.Equal("ACS", Assert.Single(series.GetSeries()).Name);
            // Lookups by id and by brand still return ACM, outside the licensed series.
            Assert.Equal("ACM", series.GetSeries(2).Name);
            Assert.Equal(new[] { "ACS", "ACM" }, series.GetSeriesByBrandID(1).Select(o => o.Name));

            var subseries = app.Resolve<ISubseriesApplicationService>();
            // GetSubseries without an argument returns both subseries, not only those of the
            // licensed series.
            Assert.Equal(2, subseries.GetSubseries().Count);
            var acm = Assert.Single(subseries.GetSubseries(series.GetSeries(2)));
            Assert.Equal("ACM-H", acm.Name);
            Assert.Equal(Unit.kW, acm.Unit);
            Assert.Equal("ACM", series.GetSeries(acm).Name);
        }

        [Fact]
        public void Machines_come_back_with_their_json_columns_parsed()
        {
            using var app = Licensed();
            var machines = app.Resolve<IMachineApplicationService>();
            // Machines come back in this order: ACS065H, ACS130H, ACM260H.
            Assert.Equal(new[] { "ACS065H", "ACS130H", "ACM260H" }, machines.GetMachines().Select(o => o.BaseName));
            // An empty id array filters nothing and returns all three machines.
            Assert.Equal(3, machines.GetMachines(new int[0]).Count);

            // All filters together leave one machine; each must match its norm, control and
            // starting mode, certificate and a 50 Hz, 400 V supply.
            var m = Assert.Single(machines.GetMachines(new QueryMachineDto
            {
                SeriesIds = new[] { 1 },
                NormNames = new[] { "GB/T18430.1" },
                ControlMode = "Modbus",
                StartingMode = "Direct",
                Certificates = new[] { Certificate.Eurovent },
                VoltageSupply = new[] { new VoltageSupplyDto { Frequency = 50, BaseSupplyVoltage = 400 } }
            }));
            Assert.Equal("ACS065H", m.BaseName);
            Assert.Equal("ACS130H", Assert.Single(machines.GetMachines(new QueryMachineDto { UnitId = 2 })).BaseName);
            // An unknown UnitId gives an empty list, not an error.
            Assert.Empty(machines.GetMachines(new QueryMachineDto { UnitId = 99 }));

            // The JSON text columns come back parsed into the Obj members: enums, booleans, int
            // lists, strings and records.
            var big = machines.GetMachine(3);
            Assert.Equal(44.72m, big.BaseRatedFlow);
            Assert.Equal(new[] { CapacityRegulator.Bypass_Valve }, big.ObjEnergyControl);
            Assert.True(big.ObjIsBp);
            Assert.Equal(new[] { 380, 400, 415 }, big.ObjSupplyVoltage);
            Assert.Equal(new[] { "Water", "EthyleneGlycol" }, big.ObjSecondaryRefrigerant);
            Assert.True(big.ObjHaveHydraulicModule);
            Assert.Equal(400, Assert.Single(big.ObjCompressorLockedRotorElectricity).Voltage);
        }

        [Fact]
        public void A_licence_for_one_series_hides_the_machines_of_the_other()
        {
            using var app = Licensed(2);
            var machines = app.Resolve<IMachineApplicationService>();
            // The licence covers only series 2, so every form of GetMachines returns just the ACM
            // machine.
            Assert.Equal("ACM260H", Assert.Single(machines.GetMachines()).BaseName);
            Assert.Equal("ACM260H", Assert.Single(machines.GetMachines(new QueryMachineDto())).BaseName);
            Assert.Equal("ACM260H", Assert.Single(machines.GetMachines(new[] { 1, 2 })).BaseName);
            // Asking only for series 1, which the licence does not cover, gives nothing.
            Assert.Empty(machines.GetMachines(new[] { 1 }));
        }

        [Fact]
        public void Performances_and_their_limit_ranges()
        {
            using var app = Licensed();
            var performances = app.Resolve<IMachinePerformanceApplicationService>();
            var cooling = performances.GetMachinePerformances(new QueryMachinePerformanceDto { MachineId = new[] { 1 }, Type = MachinePerformanceType.Cold });
            // Machine 1 has 48 cooling rows; the rated point is picked by load 100, leaving water
            // 7 and ambient 35.
            Assert.Equal(48, cooling.Count);
            var rated = cooling.Single(o => o.Load == 100 && o.LeavingWaterTemp == 7 && o.AmbientTemperature == 35);
            Assert.Equal(65m, rated.RefrigeratingOutput);
            Assert.Equal(21m, rated.OutputPower);

            // The limit range is taken over all three machines' heating rows.
            var range = performances.GetMachinePerformanceLimitRang(new QueryMachinePerformanceLimitRangDto { MachineId = new[] { 1, 2, 3 }, Type = MachinePerformanceType.Hot });
            Assert.Equal(-15m, range.AmbientTemperature.Min);
            Assert.Equal(55m, range.LeavingWaterTemp.Max);
            Assert.Equal(25m, range.Load.Min);
            // Without Type, machine 2 alone gives a maximum ambient of 46.
            Assert.Equal(46m, performances.GetMachinePerformanceLimitRang(new QueryMachinePerformanceLimitRangDto { MachineId = new[] { 2 } }).AmbientTemperature.Max);
            // Without any MachineId the range covers all machines.
            Assert.Equal(-15m, performances.GetMachinePerformanceLimitRang(new QueryMachinePerformanceLimitRangDto()).AmbientTemperature.Min);
        }

        [Fact]
        public void Water_side_data_drawings_noise_nsp_and_iplv_of_a_machine()
        {
            using var app = Licensed();
            var machine = app.Resolve<IMachineApplicationService>().GetMachine(2);

            var curves = app.Resolve<IMachineWaterCurveApplicationService>();
            Assert.Equal(5, curves.GetMachineWaterCurves(machine).Count);
            // Curves can be queried by machine object or by machine id.
            Assert.Equal(50m, curves.GetMachineWaterCurves(new QueryMachineWaterCurvesDto { MachineId = 2 }).Single(o => o.WaterFlow == 22.36m).WaterPressureDrop);

            var pumps = app.Resolve<IMachineWaterpowerApplicationService>().GetMachineWaterpowers(machine);
            // Pump rows of three types: High, Low and Stand.
            Assert.Equal(new[] { "High", "Low", "Stand" }, pumps.Select(o => o.Type).Distinct().OrderBy(o => o));
            Assert.Equal(20m, pumps.Single(o => o.Type == "Stand" && o.WaterFlow == 22.36m).Lift);

            var drawing = Assert.Single(app.Resolve<IMachineDrawingApplicationService>().GetMachineDrawings(machine));
            // Drawing positions and explanations are parsed into nested dictionaries indexed by
            // position, language and item key.
            Assert.Equal(3900, drawing.ObjectOutlineDrawingPosition[0]["B"]);
            Assert.Equal("Water inlet", drawing.ObjectExplain[0]["en"]["1"]);
            Assert.Equal(2, drawing.ObjectAbsorberBearingPosition.Length);

            Assert.Equal(72m, app.Resolve<IMachineNoiseApplicationService>().GetMachineNoise(machine).Total);
            Assert.Equal(new[] { 35, 55 }, app.Resolve<IMachineNspScopApplicationService>().GetMachineNspScops(machine).Select(o => o.WaterTemperature));

            var iplv = Assert.Single(app.Resolve<IMachineIplvApplicationService>().GetMachineIplvs(new QueryMachineIplvsDto { Machine = machine, Norm = "GB/T18430.1" }));
            Assert.Equal(3.06m, iplv.LoadOneZero);
            // A norm with no IPLV row for the machine gives an empty list.
            Assert.Empty(app.Resolve<IMachineIplvApplicationService>().GetMachineIplvs(new QueryMachineIplvsDto { Machine = machine, Norm = "AHRI550/590" }));
        }

        [Fact]
        public void Crew_models_by_id_series_machine_machines_and_brand()
        {
            using var app = Licensed();
            var crew = app.Resolve<IMachineBrandCrewModelApplicationService>();
            var machines = app.Resolve<IMachineApplicationService>().GetMachines().ToArray();
            Assert.Equal(98000m, crew.GetMachineBrandCrewModel(1).Price);
            Assert.Equal(new[] { "ACM260H", "ACM200H", "ACM260HS" }, crew.GetMachineBrandCrewModels(new[] { new SeriesDto { Id = 2 } }).Select(o => o.CrewModel));
            // The third machine (ACM260H) has three crew models whose Type values are 2, 1, 1 in
            // that order.
            Assert.Equal(new[] { 2, 1, 1 }, crew.GetMachineBrandCrewModels(machines[2]).Select(o => o.Type));
            // All machines together, or the whole brand, give the same five crew models.
            Assert.Equal(5, crew.GetMachineBrandCrewModels(machines).Count);
            Assert.Equal(5, crew.GetMachineBrandCrewModels(new BrandDto { Id = 1 }).Count);
        }

        [Fact]
        public void Params_and_their_values()
        {
            using var app = Licensed();
            var param = app.Resolve<IMachineParamApplicationService>().GetMachineParams().Single(o => o.Key == "Cryogen");
            var values = app.Resolve<IMachineParamValueApplicationService>();
            Assert.Equal(new[] { "R410A", "R32" }, values.GetMachineParamValues(param).Select(o => o.ValueKey));
            // Values can be fetched by a parameter object or by its key alone.
            Assert.Equal(3, values.GetMachineParamValues(new QueryMachineParamValueDto { Key = "RefrigeratingMedium" }).Count);
        }

        [Fact]
        public void Correction_tables_their_limit_ranges_and_voltage_supplies()
        {
            using var app = Licensed();
            var coefficients = app.Resolve<ICoefficientApplicationService>();
            // Each correction table is read through its async form and checked at one row.
            Assert.Equal(0.984m, coefficients.GetAltitudeCorrectsAsync().Result.Single(o => o.Height == 1000).Ability);
            Assert.Equal(10, coefficients.GetColdCorrectsAsync().Result.Count);
            Assert.Equal(0.946m, coefficients.GetDirtCorrectsAsync().Result.Single(o => o.Dirt == 0.172m).Ability);
            Assert.Equal(1.018m, coefficients.GetFlowCorrectsAsync().Result.Single(o => o.Flow == 150).Ability);

            // One call returns the limits of all correction tables, including a per-fluid
            // concentration range.
            var range = coefficients.GetAllLimitRang();
            Assert.Equal(3000m, range.Elevation.Max);
            Assert.Equal(50m, range.Flow.Min);
            Assert.Equal(0.172m, range.Fouling.Max);
            Assert.Equal(40m, range.ColdConcentrations["EthyleneGlycol"].Max);

            var voltages = app.Resolve<IVoltageSupplyApplicationService>();
            Assert.Equal(4, voltages.GetVoltageSupplies().Count);
            // Filtering by 50 Hz leaves three of the four supplies.
            Assert.Equal(new[] { 380, 400, 415 }, voltages.GetVoltageSupplies(new QueryVoltageSupplyListDto { Frequency = 50 }).Select(o => o.BaseSupplyVoltage));
        }
    }
}
