/*
 * Checks the dependency container built by TestContainer. Every service type registered under
 * ALRITRA.IApplicationServices must resolve. The unit conversion services must also give the
 * expected values in both directions, and must throw when no conversion formula exists for the
 * target unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Autofac.Core;
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using Xunit;

namespace ALRITRA.Tests
{
    public class ContainerTests
    {
        [Fact]
        public void Every_registered_application_service_resolves()
        {
            using var app = new TestContainer();
            // Collects the typed service of every registration, then keeps only the application
            // service interfaces by namespace.
            var services = app.Container.ComponentRegistry.Registrations
                .SelectMany(r => r.Services).OfType<TypedService>()
                .Select(s => s.ServiceType)
                .Where(t => t.Namespace == "ALRITRA.IApplicationServices")
                .ToList();

            // The lower bound of 50 keeps the loop from passing trivially if the namespace filter
            // matches nothing.
            Assert.True(services.Count >= 50, $"only {services.Count} application services registered");
            foreach (var service in services)
            {
                Assert.NotNull(app.Container.ResolveService(new TypedService(service)));
            }
        }

        [Fact]
        public void Unit_conversion_goes_there_and_back_and_fails_without_a_formula()
        {
            using var app = new TestContainer();
            var temperature = app.Resolve<ITemperatureApplicationService>();
            // Converting 0 from temperature unit 0 to unit 1 must give exactly 32, labelled ℉.
            var fahrenheit = temperature.CaseTo(new CaseUnitValueObjectDto<TemperatureValueObjectDto>
            {
                Source = new TemperatureValueObjectDto { Value = 0M, Unit = 0 },
                To = new TemperatureValueObjectDto { Unit = 1 }
            });
            Assert.Equal(32M, fahrenheit.Value);
            Assert.Equal("℉", fahrenheit.UnitText);
            var celsius = temperature.CaseTo(new CaseUnitValueObjectDto<TemperatureValueObjectDto>
            {
                Source = fahrenheit,
                To = new TemperatureValueObjectDto { Unit = 0 }
            });
            // Converting the result back must give exactly 0, so the decimal round trip loses
            // nothing.
            Assert.Equal(0M, celsius.Value);

            var pressure = app.Resolve<IPressureApplicationService>();
            var atm = pressure.CaseTo(new CaseUnitValueObjectDto<PressureValueObjectDto>
            {
                Source = new PressureValueObjectDto { Value = 101325M, Unit = 0 },
                To = new PressureValueObjectDto { Unit = 4 }
            });
            // 101325 in pressure unit 0 must convert to exactly 1 in unit 4.
            Assert.Equal(1M, atm.Value);

            // 面积、能效、温差、压力、转速的换算系数
            Assert.Equal(1M, app.Resolve<IAcreageApplicationService>().CaseTo(new CaseUnitValueObjectDto<AcreageValueObjectDto> { Source = new AcreageValueObjectDto { Value = 645.16M, Unit = 1 }, To = new AcreageValueObjectDto { Unit = 3 } }).Value);
            Assert.Equal(3.412038M, app.Resolve<ICoefficientOfPerformanceApplicationService>().CaseTo(new CaseUnitValueObjectDto<CoefficientOfPerformanceValueObjectDto> { Source = new CoefficientOfPerformanceValueObjectDto { Value = 1M, Unit = 0 }, To = new CoefficientOfPerformanceValueObjectDto { Unit = 2 } }).Value);
            Assert.Equal(0.879M, app.Resolve<ICoefficientOfPerformanceApplicationService>().CaseTo(new CaseUnitValueObjectDto<CoefficientOfPerformanceValueObjectDto> { Source = new CoefficientOfPerformanceValueObjectDto { Value = 4M, Unit = 0 }, To = new CoefficientOfPerformanceValueObjectDto { Unit = 3 } }).Value);
            // A temperature difference of 10 scales to 18. The factor of 1.8 carries none of the
            // offset used in the absolute temperature case above.
            Assert.Equal(18M, app.Resolve<ITemperatureDifferenceApplicationService>().CaseTo(new CaseUnitValueObjectDto<TemperatureDifferenceValueObjectDto> { Source = new TemperatureDifferenceValueObjectDto { Value = 10M, Unit = 0 }, To = new TemperatureDifferenceValueObjectDto { Unit = 1 } }).Value);
            // The results are rounded because the converted values are not exact decimals. The
            // test only fixes them to 2 places here and to 4 places for the speed case.
            Assert.Equal(29.92M, Math.Round(app.Resolve<IOutsidePressureApplicationService>().CaseTo(new CaseUnitValueObjectDto<OutsidePressureValueObjectDto> { Source = new OutsidePressureValueObjectDto { Value = 1M, Unit = 4 }, To = new OutsidePressureValueObjectDto { Unit = 6 } }).Value, 2));
            Assert.Equal(29.92M, Math.Round(app.Resolve<IPressureDropApplicationService>().CaseTo(new CaseUnitValueObjectDto<PressureDropValueObjectDto> { Source = new PressureDropValueObjectDto { Value = 1M, Unit = 4 }, To = new PressureDropValueObjectDto { Unit = 6 } }).Value, 2));
            Assert.Equal(6.2832M, Math.Round(app.Resolve<IRevolvingSpeedApplicationService>().CaseTo(new CaseUnitValueObjectDto<RevolvingSpeedValueObjectDto> { Source = new RevolvingSpeedValueObjectDto { Value = 60M, Unit = 2 }, To = new RevolvingSpeedValueObjectDto { Unit = 0 } }).Value, 4));

            // Unit index 7 has no conversion formula, and the service is expected to throw
            // KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => temperature.CaseTo(new CaseUnitValueObjectDto<TemperatureValueObjectDto>
            {
                Source = new TemperatureValueObjectDto { Value = 1M, Unit = 0 },
                To = new TemperatureValueObjectDto { Unit = 7 }
            }));
        }
    }
}
