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
            var services = app.Container.ComponentRegistry.Registrations
                .SelectMany(r => r.Services).OfType<TypedService>()
                .Select(s => s.ServiceType)
                .Where(t => t.Namespace == "ALRITRA.IApplicationServices")
                .ToList();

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
            Assert.Equal(0M, celsius.Value);

            var pressure = app.Resolve<IPressureApplicationService>();
            var atm = pressure.CaseTo(new CaseUnitValueObjectDto<PressureValueObjectDto>
            {
                Source = new PressureValueObjectDto { Value = 101325M, Unit = 0 },
                To = new PressureValueObjectDto { Unit = 4 }
            });
            Assert.Equal(1M, atm.Value);

            Assert.Throws<KeyNotFoundException>(() => temperature.CaseTo(new CaseUnitValueObjectDto<TemperatureValueObjectDto>
            {
                Source = new TemperatureValueObjectDto { Value = 1M, Unit = 0 },
                To = new TemperatureValueObjectDto { Unit = 7 }
            }));
        }
    }
}
