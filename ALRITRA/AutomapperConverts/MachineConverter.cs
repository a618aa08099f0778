/*
 * Converts a Machine entity into a MachineDto in two passes. First, every raw column is copied
 * unchanged. Then several string columns that hold JSON arrays are parsed into typed "Obj" arrays.
 * The two private helpers do the JSON parsing, and Convert guards each call so that null or blank
 * columns leave the matching Obj member unset. ObjIsBp is derived last from the already-parsed
 * energy-control list, so it depends on that earlier step.
 */
using AutoMapper;
using ALRITRA.Dtos;
using ALRITRA.Entities.MainEntities;
using ALRITRA.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ALRITRA.AutomapperConverts
{
    /// <summary>
    /// Machine 转换为 MachineDto
    /// </summary>
    public class Machine2DtoConverter : ITypeConverter<Machine, MachineDto>
    {
        /// <summary>
        /// Parses a JSON array of strings. Malformed JSON makes JsonConvert throw, which aborts the
        /// whole conversion, so callers check for blank input first.
        /// </summary>
        private string[] String2StringArray(string str)
        {
            return JsonConvert.DeserializeObject<string[]>(str);
        }

        /// <summary>
        /// Turns a JSON string array into ints, keeping input order. For example, ["50","x","60"]
        /// gives [50,60].
        /// </summary>
        private int[] String2IntArray(string str)
        {
            IList<int> list = new List<int>();

            // A null or empty input returns an empty array rather than null.
            if (!string.IsNullOrEmpty(str))
            {
                foreach (var item in String2StringArray(str))
                {
                    // Entries that are not valid integers are skipped silently instead of failing
                    // the conversion.
                    if (int.TryParse(item, out int result))
                    {
                        list.Add(result);
                    }
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Returns a freshly built DTO. Raw fields and parsed fields sit side by side, so both
        /// forms of each multi-value column are available to callers.
        /// </summary>
        public MachineDto Convert(Machine src, MachineDto dest, ResolutionContext context)
        {
            var mapper = context.Mapper;
            dest = new MachineDto()
            {
                Id = src.Id,
                BaseA = src.BaseA,
                BaseAreaCovered = src.BaseAreaCovered,
                BaseB = src.BaseB,
                BaseBaseStartingMode = src.BaseBaseStartingMode,
                BaseC = src.BaseC,
                BaseControlMode = src.BaseControlMode,
                BaseCrewHeight = src.BaseCrewHeight,
                BaseCrewLength = src.BaseCrewLength,
                BaseCrewWidth = src.BaseCrewWidth,
                BaseCryogenType = src.BaseCryogenType,
                BaseEnergyControl = src.BaseEnergyControl,
                BaseFrequency = src.BaseFrequency,
                BaseHeatRecovery = src.BaseHeatRecovery,
                BaseHydraulicModule = src.BaseHydraulicModule,
                BaseIsBp = src.BaseIsBp,
                BaseName = src.BaseName,
                BaseNsc = src.BaseNsc,
                BaseOperatingWeight = src.BaseOperatingWeight,
                BaseOsType = src.BaseOsType,
                BaseOsOne = src.BaseOsOne,
                BaseOsTwo = src.BaseOsTwo,
                BaseRatedFlow = src.BaseRatedFlow,
                BaseRefrigerantCharge = src.BaseRefrigerantCharge,
                BaseRefrigerantChargeTwo = src.BaseRefrigerantChargeTwo,
                BaseSecondaryRefrigerant = src.BaseSecondaryRefrigerant,
                BaseSeer = src.BaseSeer,
                BaseSeries = src.BaseSeries,
                BaseShippingWeight = src.BaseShippingWeight,
                BaseStandard = src.BaseStandard,
                BaseSupplyVoltage = src.BaseSupplyVoltage,
                BaseType = src.BaseType,
                BaseStartVoltage = src.BaseStartVoltage,
                BaseWorkingConditions = src.BaseWorkingConditions,
                CompressorBrand = src.CompressorBrand,
                CompressorLockedRotorElectricity = src.CompressorLockedRotorElectricity,
                CompressorLubricationOil = src.CompressorLubricationOil,
                CompressorLubricationOilCharge = src.CompressorLubricationOilCharge,
                CompressorLubricationOilChargeTwo = src.CompressorLubricationOilChargeTwo,
                CompressorMaxElectricity = src.CompressorMaxElectricity,
                CompressorMaxElectricityTwo = src.CompressorMaxElectricityTwo,
                CompressorModel = src.CompressorModel,
                CompressorMotorPower = src.CompressorMotorPower,
                CompressorMotorPowerTwo = src.CompressorMotorPowerTwo,
                CompressorNum = src.CompressorNum,
                CompressorNumTwo = src.CompressorNumTwo,
                CompressorType = src.CompressorType,
                CompressorTypeTwo = src.CompressorTypeTwo,
                ElectricFuseElectricity = src.ElectricFuseElectricity,
                ElectricMaxElectricity = src.ElectricMaxElectricity,
                ElectricMaxElectricityTwo = src.ElectricMaxElectricityTwo,
                ElectricMaxPower = src.ElectricMaxPower,
                ElectricMaxPowerTwo = src.ElectricMaxPowerTwo,
                ElectricOffElectricity = src.ElectricOffElectricity,
                ElectricWireSpec = src.ElectricWireSpec,
                RecoveryAdapterPipeDiameter = src.RecoveryAdapterPipeDiameter,
                RecoveryConnectionType = src.RecoveryConnectionType,
                RecoveryFlow = src.RecoveryFlow,
                RecoveryHeatQuantity = src.RecoveryHeatQuantity,
                RecoveryHeatType = src.RecoveryHeatType,
                RecoveryInletTemperature = src.RecoveryInletTemperature,
                RecoveryOutletTemperature = src.RecoveryOutletTemperature,
                RecoveryWaterPressureDrop = src.RecoveryWaterPressureDrop,
                WaterHeatAdapterPipeDiameter = src.WaterHeatAdapterPipeDiameter,
                WaterHeatConnectionType = src.WaterHeatConnectionType,
                WaterHeatExchangePipeDiameter = src.WaterHeatExchangePipeDiameter,
                WaterHeatModel = src.WaterHeatModel,
                WaterHeatShellDiameter = src.WaterHeatShellDiameter,
                WaterHeatShellLength = src.WaterHeatShellLength,
                WaterHeatType = src.WaterHeatType,
                WaterHeatWallThickness = src.WaterHeatWallThickness,
                WaterHeatWaterCapacity = src.WaterHeatWaterCapacity,
                WaterpowerOptionalPump = src.WaterpowerOptionalPump,
                WaterpowerPowerSupplyType = src.WaterpowerPowerSupplyType,
                WaterpowerSupportPumpType = src.WaterpowerSupportPumpType,
                WaterpowerWaterpipeSize = src.WaterpowerWaterpipeSize,
                WindHeatBlowingRate = src.WindHeatBlowingRate,
                WindHeatExchangePipeDiameter = src.WindHeatExchangePipeDiameter,
                WindHeatFanNum = src.WindHeatFanNum,
                WindHeatMotorElectricity = src.WindHeatMotorElectricity,
                WindHeatMotorPower = src.WindHeatMotorPower,
                WindHeatRowNum = src.WindHeatRowNum,
                WindHeatType = src.WindHeatType,
                WindHeatWallThickness = src.WindHeatWallThickness,
                BaseRegion = src.BaseRegion,
                RecoveryWeight = src.RecoveryWeight,
                WaterpowerLength = src.WaterpowerLength,
                WindHeatCos = src.WindHeatCos

            };

            // The energy-control column holds a JSON array of id strings, and each id is
            // translated to a CapacityRegulator value.
            if (!string.IsNullOrWhiteSpace(src.BaseEnergyControl))
            {
                // The lambda is invoked immediately on the column value, so the result is just the
                // parsed array.
                dest.ObjEnergyControl = new Func<string, CapacityRegulator[]>(str => {
                    IList<CapacityRegulator> list = new List<CapacityRegulator>();

                    // The ids map as follows: "1" to EEV_Expansion_Valve, "2" to Inverter and "3"
                    // to Bypass_Valve, with any other id dropped. For example, ["1","3"] gives
                    // [EEV_Expansion_Valve, Bypass_Valve] in input order.
                    foreach (var id in String2StringArray(str))
                    {
                        if (id == "1")
                        {
                            list.Add(CapacityRegulator.EEV_Expansion_Valve);
                        }
                        else if (id == "3")
                        {
                            list.Add(CapacityRegulator.Bypass_Valve);
                        }
                        else if (id == "2")
                        {
                            list.Add(CapacityRegulator.Inverter);
                        }
                    }

                    return list.ToArray();
                }).Invoke(src.BaseEnergyControl);
            }

            // Frequencies are parsed to ints, so a non-numeric entry disappears from ObjFrequency.
            if (!string.IsNullOrWhiteSpace(src.BaseFrequency))
            {
                dest.ObjFrequency = String2IntArray(src.BaseFrequency);
            }

            // Only the exact value 1 counts as true, and any other number yields false. The same
            // rule applies to heat recovery below.
            dest.ObjHaveHydraulicModule = src.BaseHydraulicModule == 1;

            dest.ObjHaveHeatRecovery = src.BaseHeatRecovery == 1;

            // Besides blank input, the literal "0" is treated as no selection, and ObjStartingMode
            // then stays null. The standard column below uses the same rule.
            if (!string.IsNullOrWhiteSpace(src.BaseBaseStartingMode)
                && !src.BaseBaseStartingMode.Equals("0"))
            {
                dest.ObjStartingMode = String2StringArray(src.BaseBaseStartingMode);
            }

            // Control mode, secondary refrigerant and support pump type are kept as string arrays
            // with no further translation.
            if (!string.IsNullOrWhiteSpace(src.BaseControlMode))
            {
                dest.ObjControlMode = String2StringArray(src.BaseControlMode);
            }

            // Supply voltages become ints, dropping any entry that does not parse.
            if (!string.IsNullOrWhiteSpace(src.BaseSupplyVoltage))
            {
                dest.ObjSupplyVoltage = String2IntArray(src.BaseSupplyVoltage);
            }

            if (!string.IsNullOrWhiteSpace(src.BaseStandard)
                && !src.BaseStandard.Equals("0"))
            {
                dest.ObjStandard = String2StringArray(src.BaseStandard);
            }

            if (!string.IsNullOrWhiteSpace(src.BaseSecondaryRefrigerant))
            {
                dest.ObjSecondaryRefrigerant = String2StringArray(src.BaseSecondaryRefrigerant);
            }

            // Optional pump ids are parsed as ints through the same tolerant helper.
            if (!string.IsNullOrWhiteSpace(src.WaterpowerOptionalPump))
            {
                dest.ObjWaterpowerOptionalPump = String2IntArray(src.WaterpowerOptionalPump);
            }

            if (!string.IsNullOrWhiteSpace(src.WaterpowerSupportPumpType))
            {
                dest.ObjWaterpowerSupportPumpType = String2StringArray(src.WaterpowerSupportPumpType);
            }

            // This must run after ObjEnergyControl is built. When the energy-control column was
            // blank, ObjIsBp is left untouched rather than forced to false. With ["1","3"], the
            // list contains Bypass_Valve, so ObjIsBp is true.
            if (dest.ObjEnergyControl != null)
            {
                dest.ObjIsBp = dest.ObjEnergyControl.Contains(CapacityRegulator.Bypass_Valve);
            }

            // This reads the value already copied onto dest, which is the same as the source
            // column. The string must be a JSON array of CompressorLockedRotorElectricityDto
            // objects, or deserialization throws.
            if (!string.IsNullOrWhiteSpace(dest.CompressorLockedRotorElectricity))
            {
                dest.ObjCompressorLockedRotorElectricity = JsonConvert.DeserializeObject<CompressorLockedRotorElectricityDto[]>(dest.CompressorLockedRotorElectricity);
            }


            return dest;
        }


    }
}
