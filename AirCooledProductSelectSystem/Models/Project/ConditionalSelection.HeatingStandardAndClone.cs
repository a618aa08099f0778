/*
 * Applies a chosen heating standard to the heating working conditions, and copies one selection's
 * state onto another instance. StandardChageSetHeatingValue reads a NormDto into CondWorkingCond.
 * It builds the outlet water temperature choices and decides the heating exchanger mode from the
 * lock-water-flow flag and from which of inlet temperature and flow coefficient are nonzero.
 * CloneTo copies names, selections and working conditions onto a target. It builds new value
 * objects for most measured quantities and looks up single basic-config selections by key in the
 * target's own source lists. Both methods write into the CondWorkingCond and CondBasicConfig
 * objects of the instance they act on.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.CustomControls;
using AirCooledProductSelectSystem.Models.Project.BindModels;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using AirCooledProductSelectSystem.ViewModels;
using log4net;
using ALRITRA.Dtos;
using ALRITRA.ValueObjects;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace AirCooledProductSelectSystem.Models.Project
{
    public partial class ConditionalSelection : NotificationObject
    {
        public void StandardChageSetHeatingValue(NormDto normDto)
        {
            // A null standard leaves every heating value as it was.
            if (normDto == null)
            {
                return;
            }
            // The standard's name is taken only when no heating standard is selected yet. An
            // existing selection is kept, so the list built below follows HotListBoxSelectItem
            // rather than normDto.Name.
            if (HotListBoxSelectItem == null)
            {
                HotListBoxSelectItem = normDto.Name;
            }

            CondWorkingCond.HeatingDryBulbTemperature = ToEngineeringTemperature(normDto.DryBulbTemperature);

            // This plain decimal falls back to zero when the standard gives no outlet value; it is
            // used both as the list key and as the value to match.
            decimal OutletWaterTemperature = normDto.OutletWaterTemperature.Value ?? decimal.Zero;
            CondWorkingCond.HeatingOutletWaterTemperature = ToEngineeringTemperature(normDto.OutletWaterTemperature);

            ObservableCollection<KeyValues<decimal>> temp = new ObservableCollection<KeyValues<decimal>>();
            // The GB/T 25127 standard offers three fixed outlet choices, while any other standard
            // offers a single entry holding its own outlet value.
            if (HotListBoxSelectItem.Equals(UIConstant.DEF_SELECTIONSTANDARD_GBT25127))
            {
                temp.Add(new KeyValues<decimal>() { Key = 35.0M, Text = "35" });
                temp.Add(new KeyValues<decimal>() { Key = 41.0M, Text = "41" });
                temp.Add(new KeyValues<decimal>() { Key = 50.0M, Text = "50" });
            }
            else
            {
                temp.Add(new KeyValues<decimal>() { Key = OutletWaterTemperature, Text = string.Format("{0}", OutletWaterTemperature) });
            }
            CondWorkingCond.HeatingOutletWaterTemperatureListBoxSouce = temp;

            // The selection is the entry whose key equals the standard's outlet value. For
            // example, an outlet of 45 under GB/T 25127 matches none of 35, 41 or 50, so the
            // selection becomes null. Under other standards the single entry always matches.
            CondWorkingCond.HeatingOutletWaterTemperatureSelectItem = CondWorkingCond.HeatingOutletWaterTemperatureListBoxSouce.FirstOrDefault(m => m.Key == OutletWaterTemperature);
            // With water flow locked, inlet temperature and flow coefficient are cleared and the
            // mode is forced to WaterFlow, whatever the standard supplies.
            if (CondWorkingCond.HeatingLockWaterFlow)
            {
                CondWorkingCond.HeatingWaterInletTemperature = null;
                CondWorkingCond.HeatingFlowCoeffictient = null;
                CondWorkingCond.HeatingExchangerWorkingConditionModel = EnumHeatingWorkingConditionModel.WaterFlow;
            }
            else
            {
                // The order matters: a nonzero inlet temperature sets the mode first, then a
                // nonzero flow coefficient overrides it. With both nonzero the mode ends as
                // FlowCoefficient. With both zero the previous mode is kept.
                CondWorkingCond.HeatingWaterInletTemperature = ToEngineeringTemperature(normDto.WaterInletTemperature);
                // A null inlet temperature, or one with a null Value, also passes this test,
                // because a lifted null compares unequal to 0.
                if (CondWorkingCond.HeatingWaterInletTemperature?.Value != 0)
                {
                    CondWorkingCond.HeatingExchangerWorkingConditionModel = EnumHeatingWorkingConditionModel.WaterInletTemperature;
                }
                CondWorkingCond.HeatingFlowCoeffictient = normDto.FlowCoeffictient.Value;
                if (CondWorkingCond.HeatingFlowCoeffictient != null && CondWorkingCond.HeatingFlowCoeffictient != 0)
                {
                    CondWorkingCond.HeatingExchangerWorkingConditionModel = EnumHeatingWorkingConditionModel.FlowCoefficient;
                }
            }

            // The heating discharge is reset to an empty value in the engineering volume flow unit
            // each time a standard is applied.
            CondWorkingCond.HeatingDischarge = new VolumeFlowrateValueObjectDto()
            {
                Unit = EngineeringUnit.VolumeFlowRate
            };

            SetStandardFoulingFactor(normDto);

            // The wet bulb temperature is set last, after the fouling factor has been taken from
            // the standard.
            CondWorkingCond.HeatingWetBulbTemperature = ToEngineeringTemperature(normDto.WetBulbTemperature);
        }

        public void CloneTo(ConditionalSelection desc)
        {
            if (desc == null)
            {
                // A null target is replaced by a new instance built with this instance's logger,
                // services, engineering unit and project data.
                desc = new ConditionalSelection(_log,
                    this._filterWindowWindowViewModel, _language, _dataQuery, _unitConvert, this.EngineeringUnit, this.ProjectData);
            }
            desc.ConditionalName = this.ConditionalName;
            // The copy starts on the first tab with selection list and results hidden, so it opens
            // at the input stage rather than showing the source's results.
            desc.TabItemSelectIndex = 0;  
            desc.IsParallel = this.IsParallel;
            desc.SelectionListVisibility = Visibility.Collapsed;
            desc.ViewResultsVisibility = Visibility.Collapsed;
            desc.ModelIndex = this.ModelIndex;
            desc.ColdListBoxSelectItem = this.ColdListBoxSelectItem;
            desc.HotListBoxSelectItem = this.HotListBoxSelectItem;
            desc.ProjectData = this.ProjectData;

            desc.CondWorkingCond.SelectionCriteria = this.CondWorkingCond.SelectionCriteria;

            desc.CondWorkingCond.SeriesListBoxSelectItem = this.CondWorkingCond.SeriesListBoxSelectItem;
            desc.CondWorkingCond.UnitModelListBoxSelectItem = this.CondWorkingCond.UnitModelListBoxSelectItem;

            desc.CondWorkingCond.UseTotalCooling = this.CondWorkingCond.UseTotalCooling;
            desc.CondWorkingCond.UseTotalHeating = this.CondWorkingCond.UseTotalHeating;
            // New value objects keep edits on the copy from reaching the source. These lines need
            // the source values to be non-null.
            desc.CondWorkingCond.TotalCooling = new RefrigeratingCapacityValueObjectDto { Unit = this.CondWorkingCond.TotalCooling.Unit, Value = this.CondWorkingCond.TotalCooling.Value };
            desc.CondWorkingCond.CoolingDeviB = this.CondWorkingCond.CoolingDeviB;
            desc.CondWorkingCond.CoolingDeviE = this.CondWorkingCond.CoolingDeviE;
            desc.CondWorkingCond.TotalHeating = new HeatingCapacityValueObjectDto { Unit = this.CondWorkingCond.TotalHeating.Unit, Value = this.CondWorkingCond.TotalHeating.Value };
            desc.CondWorkingCond.HeatingDeviB = this.CondWorkingCond.HeatingDeviB;
            desc.CondWorkingCond.HeatingDeviE = this.CondWorkingCond.HeatingDeviE;
            desc.CondWorkingCond.CoolingDryBulbTemperature = new TemperatureValueObjectDto { Unit = this.CondWorkingCond.CoolingDryBulbTemperature.Unit, Value = this.CondWorkingCond.CoolingDryBulbTemperature.Value };
            desc.CondWorkingCond.HeatingDryBulbTemperature = new TemperatureValueObjectDto { Unit = this.CondWorkingCond.HeatingDryBulbTemperature.Unit, Value = this.CondWorkingCond.HeatingDryBulbTemperature.Value };
            desc.CondWorkingCond.HeatingWetBulbTemperature = new TemperatureValueObjectDto { Unit = this.CondWorkingCond.HeatingWetBulbTemperature.Unit, Value = this.CondWorkingCond.HeatingWetBulbTemperature.Value };
            desc.CondWorkingCond.Altitude = new LengthValueObjectDto { Unit = this.CondWorkingCond.Altitude.Unit, Value = this.CondWorkingCond.Altitude.Value };
            desc.CondWorkingCond.CoolingOutletWaterTemperature = new TemperatureValueObjectDto { Unit = this.CondWorkingCond.CoolingOutletWaterTemperature.Unit, Value = this.CondWorkingCond.CoolingOutletWaterTemperature.Value };
            desc.CondWorkingCond.CoolingWaterInletTemperature = new TemperatureValueObjectDto { Unit = this.CondWorkingCond.CoolingWaterInletTemperature.Unit, Value = this.CondWorkingCond.CoolingWaterInletTemperature.Value };
            // Flow coefficient and discharge are assigned directly, so the discharge object is
            // shared by source and copy.
            desc.CondWorkingCond.CoolingFlowCoeffictient = this.CondWorkingCond.CoolingFlowCoeffictient;
            desc.CondWorkingCond.CoolingDischarge = this.CondWorkingCond.CoolingDischarge;
            desc.CondWorkingCond.CoolingExchangerWorkingConditionModel = this.CondWorkingCond.CoolingExchangerWorkingConditionModel;

            desc.CondWorkingCond.HeatingLockWaterFlow = this.CondWorkingCond.HeatingLockWaterFlow;
            desc.CondWorkingCond.HeatingOutletWaterTemperature = new TemperatureValueObjectDto { Unit = this.CondWorkingCond.HeatingOutletWaterTemperature.Unit, Value = this.CondWorkingCond.HeatingOutletWaterTemperature.Value };
            // Only the heating inlet temperature is null-checked, since
            // StandardChageSetHeatingValue sets it to null when water flow is locked.
            desc.CondWorkingCond.HeatingWaterInletTemperature = this.CondWorkingCond.HeatingWaterInletTemperature == null ? null : new TemperatureValueObjectDto { Unit = this.CondWorkingCond.HeatingWaterInletTemperature.Unit, Value = this.CondWorkingCond.HeatingWaterInletTemperature.Value };
            desc.CondWorkingCond.HeatingFlowCoeffictient = this.CondWorkingCond.HeatingFlowCoeffictient;
            // As with cooling, the heating discharge object is shared rather than rebuilt.
            desc.CondWorkingCond.HeatingDischarge = this.CondWorkingCond.HeatingDischarge;
            desc.CondWorkingCond.HeatingExchangerWorkingConditionModel = this.CondWorkingCond.HeatingExchangerWorkingConditionModel;

            desc.CondWorkingCond.ConcentrationOfRefrigerant = this.CondWorkingCond.ConcentrationOfRefrigerant;
            // The fouling factor is rebuilt as a new object, and its lock flag is copied alongside
            // it.
            desc.CondWorkingCond.FoulingFactor = new FoulingFactorValueObjectDto { Unit = this.CondWorkingCond.FoulingFactor.Unit, Value = this.CondWorkingCond.FoulingFactor.Value };
            desc.CondWorkingCond.FoulingFactorNotLocked = this.CondWorkingCond.FoulingFactorNotLocked;

            desc.CondWorkingCond.RefrigeratingMediumListBoxSelectItem = this.CondWorkingCond.RefrigeratingMediumListBoxSelectItem;

            if (CondBasicConfig.AuthenticationListBoxSelectItem != null)
            {
                // Multi-select collections are rebuilt from new CustomData items with the same key
                // and text. They are not shared with the source.
                desc.CondBasicConfig.AuthenticationListBoxSelectItem = new FreezableCollection<CustomData>(CondBasicConfig.AuthenticationListBoxSelectItem.Select(m => new CustomData { Key = m.Key, Text = m.Text }));
            }
            if (CondBasicConfig.ControlModeListBoxSelectItem != null)
            {
                // Single selections are looked up by key in the target's own source list, so the
                // selected item is one the bound list actually contains. A key missing from that
                // list yields null.
                desc.CondBasicConfig.ControlModeListBoxSelectItem = desc.CondBasicConfig.ControlModeListBoxSouce.FirstOrDefault(m => m.Key == CondBasicConfig.ControlModeListBoxSelectItem.Key);
            }
            if (CondBasicConfig.CryogenListBoxSelectItem != null)
            {
                desc.CondBasicConfig.CryogenListBoxSelectItem = new FreezableCollection<CustomData>(CondBasicConfig.CryogenListBoxSelectItem.Select(m => new CustomData() { Key = m.Key, Text = m.Text }));
            }
            if (CondBasicConfig.EnergyRegulationListBoxSelectItem != null)
            {
                desc.CondBasicConfig.EnergyRegulationListBoxSelectItem = desc.CondBasicConfig.EnergyRegulationListBoxSouce.FirstOrDefault(m => m.Key == CondBasicConfig.EnergyRegulationListBoxSelectItem.Key);
            }
            if (CondBasicConfig.FrequencyListBoxSelectItem != null)
            {
                desc.CondBasicConfig.FrequencyListBoxSelectItem = desc.CondBasicConfig.FrequencyListBoxSouce.FirstOrDefault(m => m.Key == CondBasicConfig.FrequencyListBoxSelectItem.Key);
            }
            if (CondBasicConfig.FunctiveListBoxSelectItem != null)
            {
                desc.CondBasicConfig.FunctiveListBoxSelectItem = new FreezableCollection<CustomData>(CondBasicConfig.FunctiveListBoxSelectItem.Select(m => new CustomData() { Key = m.Key, Text = m.Text }));
            }
            if (CondBasicConfig.OperatingRangeListBoxSelectItem != null)
            {
                desc.CondBasicConfig.OperatingRangeListBoxSelectItem = desc.CondBasicConfig.OperatingRangeListBoxSouce.FirstOrDefault(m => m.Key == CondBasicConfig.OperatingRangeListBoxSelectItem.Key);
            }
            if (CondBasicConfig.StartingModeListBoxSelectItem != null)
            {
                desc.CondBasicConfig.StartingModeListBoxSelectItem = desc.CondBasicConfig.StartingModeListBoxSouce.FirstOrDefault(m => m.Key == CondBasicConfig.StartingModeListBoxSelectItem.Key);
            }
            if (CondBasicConfig.SupplyVoltageListBoxSelectItem != null)
            {
                desc.CondBasicConfig.SupplyVoltageListBoxSelectItem = desc.CondBasicConfig.SupplyVoltageListBoxSouce.FirstOrDefault(m => m.Key == CondBasicConfig.SupplyVoltageListBoxSelectItem.Key);
            }

            // The machine count is copied before the parallel selection and machine set list that
            // follow.
            desc.MaxMachineCount = this.MaxMachineCount;

            // A source parallel selection is matched by key in the target's list. Without one, the
            // first entry is taken, which needs that list to be non-empty.
            if (ParallelSelectItem != null)
            {
                desc.ParallelSelectItem = desc.ParallelComboxtBoxSouce.FirstOrDefault(m => m.Key == ParallelSelectItem.Key);
            }
            else
            {
                desc.ParallelSelectItem = desc.ParallelComboxtBoxSouce[0];
            }
            // The collection is new, but it holds the same MachineSet instances as the source.
            desc.MachineSetListBoxSouce = new ObservableCollection<MachineSet>(MachineSetListBoxSouce.Select(m => m));
        }
    }
}
