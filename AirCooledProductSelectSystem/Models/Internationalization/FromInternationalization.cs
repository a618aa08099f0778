/*
 * Loads the current language's key/value strings from ILanguageApplicationService and writes them
 * by reflection into the static string properties of the UI resource classes, using each property
 * name as the key. A property gets the translated value when the dictionary has its name, and
 * otherwise its own name. For the selection-list and PLV resources it also appends a bracketed
 * unit, chosen by indexing a value object's Units array with the unit group's index, with a fixed
 * default when the index is past the end. LangChange updates all eight classes;
 * SetSelectionListroUnitName redoes only the two classes that carry units, for a given unit group.
 */
using AirCooledProductSelectSystem.UIData;
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using ALRITRA.ValueObjects;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace AirCooledProductSelectSystem.Models.Internationalization
{
    /// <summary>
    /// 读取用户界面语言
    /// </summary>
    public class FromInternationalization
    {
        /// <summary>
        /// Injected through the constructor; used both to switch the active language and to fetch
        /// its values.
        /// </summary>
        private readonly ILanguageApplicationService _languageApplication;
        /// <summary>
        /// Unit group from the latest unit-aware call; each such method overwrites it first and
        /// reads it only during that call.
        /// </summary>
        private UnitGroupDto _unitGroup;

        public FromInternationalization(ILanguageApplicationService languageApplication)
        {
            _languageApplication = languageApplication;
        }

        /// <summary>
        /// 根据语言key获取value
        /// </summary>
        /// <returns></returns>
        private IDictionary<string, string> GetLanguages()
        {
            // Switches the service to the language held in the settings before fetching, so each
            // load follows the current setting.
            _languageApplication.ChangeLanguage(UICacheData.settingsInfo.Language);

            GetValuesResultDto result = _languageApplication.GetValues();

            //错误返回
            if (result.Result is false)
            {
                // A null result is not an error downstream: every setter then stores the property
                // name for each property.
                return null;
            }

            return result.Values;
        }

        /// <summary>
        /// 在初始化完成UIData.InitUIData后调用,
        /// 设置当前窗体语言
        /// </summary>
        public void LangChange()
        {
            // Fetched once and shared by all eight updates that follow.
            IDictionary<string, string> langvalues = GetLanguages();
            SetPropertyValue(langvalues, typeof(LoginFromResource));
            SetPropertyValue(langvalues, typeof(RegisterFromResource));
            SetPropertyValue(langvalues, typeof(ButtonFromResource));
            SetPropertyValue(langvalues, typeof(MainFromResource));
            SetPropertyValue(langvalues, typeof(MachineFromResource));
            SetPropertyValue(langvalues, typeof(SingleFromResource));
            // Uses the system default unit group; if that group is null, this class and the PLV
            // class keep their previous text.
            SelectionListropertyUnitValue(langvalues, typeof(ConditionalSelectionFromResource), UIMachineData.DefSysUnitGroup);
            SetPLVPropertyUnitValue(langvalues, typeof(PLVDataListFromResource), UIMachineData.DefSysUnitGroup);
        }

        /// <summary>
        /// Fetches the dictionary again (switching language again) and rebuilds only the two
        /// unit-bearing classes with the given unit group.
        /// </summary>
        public void SetSelectionListroUnitName(UnitGroupDto unitGroupDto)
        {
            IDictionary<string, string> langvalues = GetLanguages();

            SelectionListropertyUnitValue(langvalues, typeof(ConditionalSelectionFromResource), unitGroupDto);
            SetPLVPropertyUnitValue(langvalues, typeof(PLVDataListFromResource), unitGroupDto);
        }

        /// <summary>
        /// Writes every public property of the type with no unit handling. SetValue gets a null
        /// target, which addresses static properties.
        /// </summary>
        private void SetPropertyValue(IDictionary<string, string> langvalues, Type type)
        {
            if (type is null)
            {
                return;
            }
            foreach (PropertyInfo prop in type.GetProperties())
            {
                string oldPropertyName = prop.Name;
                // For a property named "F_X" with no entry, or with a null dictionary, the stored
                // value is "F_X".
                if (langvalues != null && langvalues.Keys.Contains(prop.Name))
                {
                    oldPropertyName = langvalues[prop.Name];
                }
                prop.SetValue(null, oldPropertyName);
            }
        }

        private void SetPLVPropertyUnitValue(IDictionary<string, string> langvalues, Type type, UnitGroupDto unitGroupDto)
        {
            if (type is null)
            {
                return;
            }
            // Assigned before the null check, so a null group also replaces the previous one.
            _unitGroup = unitGroupDto;

            if (_unitGroup is null)
            {
                return;
            }

            foreach (PropertyInfo prop in type.GetProperties())
            {
                string oldPropertyName = prop.Name;
                if (langvalues != null && langvalues.Keys.Contains(prop.Name))
                {
                    oldPropertyName = langvalues[prop.Name];
                }

                // "F_Load" gets a fixed "[%]" with no unit lookup.
                if (prop.Name.Equals("F_Load"))
                {
                    oldPropertyName += "[%]";
                }

                if (prop.Name.Equals("F_Capacity"))
                {
                    string unit = "kW";
                    // With a three-entry Units array, an index of 1 picks Units[1], while an index
                    // of 3 fails the check and keeps "kW".
                    if (RefrigeratingCapacityValueObject.Units.Length > _unitGroup.RefrigeratingCapacity)
                    {
                        unit = RefrigeratingCapacityValueObject.Units[_unitGroup.RefrigeratingCapacity];
                    }
                    oldPropertyName += "[" + unit + "]";
                }

                if (prop.Name.Equals("F_InputPower"))
                {
                    string unit = "kW";
                    if (PowerValueObject.Units.Length > _unitGroup.Power)
                    {
                        unit = PowerValueObject.Units[_unitGroup.Power];
                    }
                    oldPropertyName += "[" + unit + "]";
                }

                if (prop.Name.Equals("F_EnteringTemperature"))
                {
                    string unit = "℃";
                    if (TemperatureValueObject.Units.Length > _unitGroup.Temperature)
                    {
                        unit = TemperatureValueObject.Units[_unitGroup.Temperature];
                    }
                    oldPropertyName += "[" + unit + "]";
                }

                if (prop.Name.Equals("F_LeavingTemperature"))
                {
                    string unit = "℃";
                    if (TemperatureValueObject.Units.Length > _unitGroup.Temperature)
                    {
                        unit = TemperatureValueObject.Units[_unitGroup.Temperature];
                    }
                    oldPropertyName += "[" + unit + "]";
                }

                // Falls back to "m3/s" when the flow-rate index is past the end of the unit list.
                if (prop.Name.Equals("F_FlowRate"))
                {
                    string unit = "m3/s";
                    if (VolumeFlowrateValueObject.Units.Length > _unitGroup.VolumeFlowRate)
                    {
                        unit = VolumeFlowrateValueObject.Units[_unitGroup.VolumeFlowRate];
                    }
                    oldPropertyName += "[" + unit + "]";
                }

                if (prop.Name.Equals("F_FluidPressureDropExchanger"))
                {
                    string unit = "kPa";
                    if (WaterPressureDropValueObject.Units.Length > _unitGroup.WaterPressureDrop)
                    {
                        unit = WaterPressureDropValueObject.Units[_unitGroup.WaterPressureDrop];
                    }
                    oldPropertyName += "[" + unit + "]";
                }

                if (prop.Name.Equals("F_AmbientTemperatureDB"))
                {
                    string unit = "℃";
                    if (TemperatureValueObject.Units.Length > _unitGroup.Temperature)
                    {
                        unit = TemperatureValueObject.Units[_unitGroup.Temperature];
                    }
                    oldPropertyName += "[" + unit + "]";
                }

                // Runs for every property, including those that matched no unit branch, so all
                // public properties of the type are refreshed.
                prop.SetValue(null, oldPropertyName);
            }
        }

        /// <summary>
        /// Same scheme as the PLV method, applied to the selection-list labels; the unit branches
        /// cover cooling and heating pairs together. Getter suffixes on that class (colon, "[%]",
        /// "[kW/kW]") are added on top when the value is read.
        /// </summary>
        private void SelectionListropertyUnitValue(IDictionary<string, string> langvalues, Type type, UnitGroupDto unitGroupDto)
        {
            if (type is null)
            {
                return;
            }
            _unitGroup = unitGroupDto;

            if (_unitGroup is null)
            {
                return;
            }

            foreach (PropertyInfo prop in type.GetProperties())
            {
                string oldPropertyName = prop.Name;
                if (langvalues != null && langvalues.Keys.Contains(prop.Name))
                {
                    oldPropertyName = langvalues[prop.Name];
                }

                if (prop.Name.Equals("F_Load"))
                {
                    oldPropertyName += "[%]";
                }

                // With the translation "Heating capacity" and Units[RefrigeratingCapacity] equal
                // to "kW", the stored value becomes "Heating capacity[kW]".
                if (prop.Name.Equals("F_ScheLisCoolingCapacity") || prop.Name.Equals("F_ScheLisHeatingCapacity"))
                {
                    string unit = "kW";
                    if (RefrigeratingCapacityValueObject.Units.Length > _unitGroup.RefrigeratingCapacity)
                    {
                        unit = RefrigeratingCapacityValueObject.Units[_unitGroup.RefrigeratingCapacity];
                    }
                    oldPropertyName += "[" + unit + "]";
                }

                if (prop.Name.Equals("F_ScheLisCoolingInputPower") || prop.Name.Equals("F_ScheLisHeatingInputPower"))
                {
                    string unit = "kW";
                    if (PowerValueObject.Units.Length > _unitGroup.Power)
                    {
                        unit = PowerValueObject.Units[_unitGroup.Power];
                    }
                    oldPropertyName += "[" + unit + "]";
                }

                if (prop.Name.Equals("F_ScheLisCoolingFluidPressureDrop") || prop.Name.Equals("F_ScheLisHeatingFluidPressureDrop"))
                {
                    string unit = "kPa";
                    if (WaterPressureDropValueObject.Units.Length > _unitGroup.WaterPressureDrop)
                    {
                        unit = WaterPressureDropValueObject.Units[_unitGroup.WaterPressureDrop];
                    }
                    oldPropertyName += "[" + unit + "]";
                }

                if (prop.Name.Equals("F_ScheLisCoolingBrineFlowRate") || prop.Name.Equals("F_ScheLisHeatingBrineFlowRate"))
                {
                    // Falls back to "m3/h" when the flow-rate index is past the end of the unit
                    // list.
                    string unit = "m3/h";
                    if (VolumeFlowrateValueObject.Units.Length > _unitGroup.VolumeFlowRate)
                    {
                        unit = VolumeFlowrateValueObject.Units[_unitGroup.VolumeFlowRate];
                    }
                    oldPropertyName += "[" + unit + "]";
                }

                // Each set raises StaticPropertyChanged for that property, so listeners are
                // notified once per property.
                prop.SetValue(null, oldPropertyName);
            }
        }
    }
}
