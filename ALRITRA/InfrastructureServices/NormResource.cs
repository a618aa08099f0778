/*
 * Seeds the file of rating-condition presets, one for each Name and NormModel pair, where every
 * temperature, the flow coefficient, the refrigerating medium and the fouling factor are stored as
 * a value plus a unit. The seven presets are GB/T18430.1 cooling and heating, AHRI550/590 cooling,
 * AHRI551/591 cooling, EN14825 cooling and heating, and GB/T25127 heating. The base constructor
 * fixes the path, InitResource builds the list, and the list is written only if the file is
 * absent. Readers then use the inherited, sign-checked GetResource.
 */
using ALRITRA.Enums;
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;
using System.Collections.Generic;

namespace ALRITRA.InfrastructureServices
{
    public class NormResource : Resource<Resources.Norm>, INormResource
    {
        private readonly IMd5 _md5;
        private readonly IFileTools _fileTools;
        public NormResource(IMd5 md5, IFileTools fileTools)
            : base(ALRITRAConsts.NormFile, fileTools, md5)
        {
            _md5 = md5;
            _fileTools = fileTools;
            this.InitResource();
        }

        /// <summary>
        /// Every preset assigns all seven parameter properties. A condition a preset does not
        /// define gets an empty ParameterValueObject, and RefrigeratingMedium is Value 0 with no
        /// Unit in each preset. The two GB names set FlowCoeffictient and leave
        /// WaterInletTemperature empty, while the AHRI and EN presets do the reverse.
        /// </summary>
        private void InitResource()
        {
            IList<Resources.Norm> norms = new List<Resources.Norm>();

            // This cooling preset sets dry bulb 35 and outlet water 7 with a flow coefficient of
            // 0.172; its wet bulb and inlet temperature stay empty, as in every cooling preset
            // here.
            norms.Add(new Resources.Norm
            {
                Name = "GB/T18430.1",
                Model = NormModel.Cooling,
                DryBulbTemperature = new ParameterValueObject
                {
                    Value = 35M,
                    Unit = "℃"
                },
                WetBulbTemperature = new ParameterValueObject(),
                OutletWaterTemperature = new ParameterValueObject
                {
                    Value = 7M,
                    Unit = "℃"
                },
                WaterInletTemperature = new ParameterValueObject(),
                FlowCoeffictient = new ParameterValueObject
                {
                    Value = 0.172M,
                    Unit = "m3/(h*kW)"
                },
                RefrigeratingMedium = new ParameterValueObject
                {
                    Value = 0M
                },
                FoulingFactor = new ParameterValueObject
                {
                    Value = 0.018M,
                    Unit = "m2*℃/kW"
                }
            });
            // Only the heating presets fill WetBulbTemperature. This one uses dry 7, wet 6 and
            // outlet water 45.
            norms.Add(new Resources.Norm
            {
                Name = "GB/T18430.1",
                Model = NormModel.Heating,
                DryBulbTemperature = new ParameterValueObject
                {
                    Value = 7M,
                    Unit = "℃"
                },
                WetBulbTemperature = new ParameterValueObject
                {
                    Value = 6M,
                    Unit = "℃"
                },
                OutletWaterTemperature = new ParameterValueObject
                {
                    Value = 45M,
                    Unit = "℃"
                },
                WaterInletTemperature = new ParameterValueObject(),
                FlowCoeffictient = new ParameterValueObject
                {
                    Value = 0.172M,
                    Unit = "m3/(h*kW)"
                },
                RefrigeratingMedium = new ParameterValueObject
                {
                    Value = 0M
                },
                FoulingFactor = new ParameterValueObject
                {
                    Value = 0.018M,
                    Unit = "m2*℃/kW"
                }
            });
            // This is the only preset in Fahrenheit. Its fouling factor of 0.000100 is in
            // h*ft2*ºF/Btu, while every other preset uses 0.018 m2*℃/kW, so its values cannot be
            // compared with the others without reading Unit.
            norms.Add(new Resources.Norm
            {
                Name = "AHRI550/590",
                Model = NormModel.Cooling,
                DryBulbTemperature = new ParameterValueObject
                {
                    Value = 95M,
                    Unit = "℉"
                },
                WetBulbTemperature = new ParameterValueObject(),
                OutletWaterTemperature = new ParameterValueObject
                {
                    Value = 44M,
                    Unit = "℉"
                },
                WaterInletTemperature = new ParameterValueObject
                {
                    Value = 54M,
                    Unit = "℉"
                },
                FlowCoeffictient = new ParameterValueObject(),
                RefrigeratingMedium = new ParameterValueObject
                {
                    Value = 0M
                },
                FoulingFactor = new ParameterValueObject
                {
                    Value = 0.000100M,
                    Unit = "h*ft2*ºF/Btu"
                }
            });
            // This preset has the same numbers as the EN14825 cooling preset below; the only
            // difference is that its fouling factor carries no Locked setting.
            norms.Add(new Resources.Norm
            {
                Name = "AHRI551/591",
                Model = NormModel.Cooling,
                DryBulbTemperature = new ParameterValueObject
                {
                    Value = 35M,
                    Unit = "℃"
                },
                WetBulbTemperature = new ParameterValueObject(),
                OutletWaterTemperature = new ParameterValueObject
                {
                    Value = 7M,
                    Unit = "℃"
                },
                WaterInletTemperature = new ParameterValueObject
                {
                    Value = 12M,
                    Unit = "℃"
                },
                FlowCoeffictient = new ParameterValueObject(),
                RefrigeratingMedium = new ParameterValueObject
                {
                    Value = 0M
                },
                FoulingFactor = new ParameterValueObject
                {
                    Value = 0.018M,
                    Unit = "m2*℃/kW"
                }
            });
            // The two EN14825 presets and GB/T25127 are the three that set Locked = true on
            // FoulingFactor.
            norms.Add(new Resources.Norm
            {
                Name = "EN14825",
                Model = NormModel.Cooling,
                DryBulbTemperature = new ParameterValueObject
                {
                    Value = 35M,
                    Unit = "℃"
                },
                WetBulbTemperature = new ParameterValueObject(),
                OutletWaterTemperature = new ParameterValueObject
                {
                    Value = 7M,
                    Unit = "℃"
                },
                WaterInletTemperature = new ParameterValueObject
                {
                    Value = 12M,
                    Unit = "℃"
                },
                FlowCoeffictient = new ParameterValueObject(),
                RefrigeratingMedium = new ParameterValueObject
                {
                    Value = 0M
                },
                FoulingFactor = new ParameterValueObject
                {
                    Value = 0.018M,
                    Unit = "m2*℃/kW",
                    Locked = true
                }
            });
            // The inlet 30 and outlet 35 give a 5-degree difference. The cooling presets that have
            // an inlet use 12 and 7, also 5 apart, or 54 and 44, which are 10 ℉ apart.
            norms.Add(new Resources.Norm
            {
                Name = "EN14825",
                Model = NormModel.Heating,
                DryBulbTemperature = new ParameterValueObject
                {
                    Value = 7M,
                    Unit = "℃"
                },
                WetBulbTemperature = new ParameterValueObject
                {
                    Value = 6M,
                    Unit = "℃"
                },
                OutletWaterTemperature = new ParameterValueObject
                {
                    Value = 35M,
                    Unit = "℃"
                },
                WaterInletTemperature = new ParameterValueObject
                {
                    Value = 30M,
                    Unit = "℃"
                },
                FlowCoeffictient = new ParameterValueObject(),
                RefrigeratingMedium = new ParameterValueObject
                {
                    Value = 0M
                },
                FoulingFactor = new ParameterValueObject
                {
                    Value = 0.018M,
                    Unit = "m2*℃/kW",
                    Locked = true
                }
            });

            // This is the only preset with sub-zero conditions (dry -12, wet -13.5). It sets
            // Locked = false explicitly on its dry bulb and locks its fouling factor.
            norms.Add(new Resources.Norm
            {
                Name = "GB/T25127",
                Model = NormModel.Heating,
                DryBulbTemperature = new ParameterValueObject
                {
                    Value = -12M,
                    Unit = "℃",
                    Locked = false
                },
                WetBulbTemperature = new ParameterValueObject
                {
                    Value = -13.5M,
                    Unit = "℃"
                },
                OutletWaterTemperature = new ParameterValueObject
                {
                    Value = 41M,
                    Unit = "℃"
                },
                WaterInletTemperature = new ParameterValueObject(),
                FlowCoeffictient = new ParameterValueObject
                {
                    Value = 0.172M,
                    Unit = "m3/(h*kW)"
                },
                RefrigeratingMedium = new ParameterValueObject
                {
                    Value = 0M
                },
                FoulingFactor = new ParameterValueObject
                {
                    Value = 0.018M,
                    Unit = "m2*℃/kW",
                    Locked = true
                }
            });



            // As in the other resources, an existing file is kept, so these presets reach a
            // machine only when its file for the current ResourceVer is missing.
            if (!System.IO.File.Exists(_resourceFile))
            {
                base.SaveResource(norms);
            }
        }
    }
}
