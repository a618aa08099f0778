/*
 * Bridges unit-group DTOs and stored UnitGroup entities: each call maps between DTO and entity
 * with the injected IMapper and hands reading, saving or deleting by name to IUnitGroupFile.
 * Listing is the only path with extra logic. It first makes sure a default group exists in
 * storage, then loads every stored group by its file name without directory or extension. The
 * synchronous list method runs the asynchronous one and blocks on it, so both go through that
 * seeding step.
 */
using AutoMapper;
using ALRITRA.Dtos;
using ALRITRA.Entities;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace ALRITRA.ApplicationServices
{
    public class UnitGroupApplicationService : IUnitGroupApplicationService
    {
        private readonly IMapper _mapper;

        private readonly IUnitGroupFile _unitGroupFile;

        public UnitGroupApplicationService(IMapper mapper, IUnitGroupFile unitGroupFile)
        {
            _mapper = mapper;
            _unitGroupFile = unitGroupFile;
        }

        public void DeleteUnitGroup(DeleteUnitGroupDto dto)
        {
            _unitGroupFile.DeleteByName(dto.Name);
        }

        public UnitGroupDto GetUnitGroup(GetUnitGroupDto dto)
        {
            return _mapper.Map<UnitGroupDto>(_unitGroupFile.GetUnitGroup(dto.Name));
        }

        public async Task<UnitGroupDto> GetUnitGroupAsync(GetUnitGroupDto dto)
        {
            return _mapper.Map<UnitGroupDto>(await _unitGroupFile.GetUnitGroupAsync(dto.Name));
        }

        public IList<UnitGroupWithNameDto> GetUnitGroups()
        {
            var task = GetUnitGroupsAsync();
            // Blocks the calling thread until the async listing finishes; a failure there comes
            // out of Wait wrapped in an AggregateException rather than as the original exception.
            task.Wait();
            return task.Result;
        }

        public async Task<IList<UnitGroupWithNameDto>> GetUnitGroupsAsync()
        {
            IList<UnitGroupWithNameDto> ret = new List<UnitGroupWithNameDto>();
            var names = _unitGroupFile.GetAllNames();
            // Seeding runs when storage returns no names, or when no name contains "default.json"
            // anywhere in it; a path ending in "mydefault.json" also counts as present.
            if (names.Length == 0
                ||
                names.Where(o => o.Contains("default.json")).Count() == 0)
            {
                // Each field holds the position of a unit string in that value object's Units
                // list, not the string itself; FindIndex gives -1 when the string is absent, and
                // that -1 is saved as is.
                _unitGroupFile.SaveUnitGroup(ALRITRAConsts.DefaultUnitGroupName, new UnitGroup
                {
                    Acreage = AcreageValueObject.Units.ToList().FindIndex(o => o == "m2"),
                    COP = CoefficientOfPerformanceValueObject.Units.ToList().FindIndex(o => o == "[W/W]COP"),
                    Density = DensityValueObject.Units.ToList().FindIndex(o => o == "kg/m3"),
                    Diameter = DiameterValueObject.Units.ToList().FindIndex(o => o == "mm"),
                    Electricity = ElectricityValueObject.Units.ToList().FindIndex(o => o == "A"),
                    ExternalResidualPressure = OutsidePressureValueObject.Units.ToList().FindIndex(o => o == "kPa"),
                    HeatingCapacity = HeatingCapacityValueObject.Units.ToList().FindIndex(o => o == "kW"),
                    Length = LengthValueObject.Units.ToList().FindIndex(o => o == "mm"),
                    Lift = HeadValueObject.Units.ToList().FindIndex(o => o == "mH2O"),
                    MassFlowRate = MassFlowRateValueObject.Units.ToList().FindIndex(o => o == "kg/s"),
                    Power = PowerValueObject.Units.ToList().FindIndex(o => o == "kW"),
                    Pressure = PressureValueObject.Units.ToList().FindIndex(o => o == "kPa"),
                    PressureDrop = PressureDropValueObject.Units.ToList().FindIndex(o => o == "kPa"),
                    Quality = MassValueObject.Units.ToList().FindIndex(o => o == "kg"),
                    RefrigeratingCapacity = RefrigeratingCapacityValueObject.Units.ToList().FindIndex(o => o == "kW"),
                    RevolvingSpeed = RevolvingSpeedValueObject.Units.ToList().FindIndex(o => o == "rad/s"),
                    ScalingFactor = FoulingFactorValueObject.Units.ToList().FindIndex(o => o == "m2*℃/kW"),
                    SpecificHeatCapacity = SpecificHeatCapacityValueObject.Units.ToList().FindIndex(o => o == "J/(kg*K)"),
                    Temperature = TemperatureValueObject.Units.ToList().FindIndex(o => o == "℃"),
                    TemperatureDifference = TemperatureDifferenceValueObject.Units.ToList().FindIndex(o => o == "℃"),
                    Volume = VolumeValueObject.Units.ToList().FindIndex(o => o == "L"),
                    VolumeFlowRate = VolumeFlowrateValueObject.Units.ToList().FindIndex(o => o == "m3/h"),
                    WaterPressureDrop = WaterPressureDropValueObject.Units.ToList().FindIndex(o => o == "kPa"),
                    WaterSidePressureBearing = WaterSideCompressionValueObject.Units.ToList().FindIndex(o => o == "kPa"),
                });

                // The newly saved group is added to the local name list so the loop below loads it
                // without querying storage again.
                if (names.Length == 0)
                {
                    names = new List<string> { ALRITRAConsts.DefaultUnitGroupName }.ToArray();
                }
                else
                {
                    var list = names.ToList();
                    var file = new FileInfo(names[0]);

                    list.Insert(0, Path.Combine(file.Directory.FullName, "default.json"));
                    names = list.ToArray();
                }
            }

            foreach (var name in names)
            {
                // Storage is queried by the bare name, so two paths with the same file name query
                // the same group twice.
                var shortName = Path.GetFileNameWithoutExtension(name);
                // A group that fails to load or map is dropped from the result without any signal,
                // so the list can come back shorter than the name list, even empty.
                try
                {
                    ret.Add(new UnitGroupWithNameDto
                    {
                        Name = shortName,
                        UnitGroup = _mapper.Map<UnitGroupDto>(await _unitGroupFile.GetUnitGroupAsync(shortName))
                    });
                }
                catch
                {
                    // ignored
                }
            }

            return ret;
        }

        public void SaveUnitGroup(SaveUnitGroupDto dto)
        {
            // The DTO is mapped to the entity first, so the mapping setup decides which DTO fields
            // reach storage.
            _unitGroupFile.SaveUnitGroup(dto.Name, _mapper.Map<UnitGroup>(dto.UnitGroup));
        }

        public async Task SaveUnitGroupAsync(SaveUnitGroupDto dto)
        {
            await _unitGroupFile.SaveUnitGroupAsync(dto.Name, _mapper.Map<UnitGroup>(dto.UnitGroup));
        }
    }
}
