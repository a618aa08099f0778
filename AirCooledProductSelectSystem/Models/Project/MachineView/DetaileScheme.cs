/*
 * Builds the summary row of one parallel selection scheme for display. Each getter reads a total
 * from selectionParallelTotal and formats or converts it with the language and unit-conversion
 * objects passed to the constructor. It then writes a localized Title and Data into a reused
 * TCellData and returns it. Cells are rebuilt on every read, so they follow the current language,
 * unit settings and totals. selectionParallelTotal must be assigned before any getter runs, since
 * every getter dereferences it. The capacity, deviation and performance titles also depend on the
 * working-condition model of selectionUnit.
 */
using AirCooledProductSelectSystem.Enums;
using AirCooledProductSelectSystem.Utility;
using System;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using AirCooledProductSelectSystem.UIData;

namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    public class DetaileScheme : MachineViewBase
    {
        private string _ProgramName;
        /// <summary>
        /// One reused cell per summary value. Getters overwrite Title and Data on this same
        /// instance on each read instead of allocating a new cell.
        /// </summary>
        private TCellData<string> _TotalPrice = new TCellData<string>();
        private TCellData<string> _TotalUnits = new TCellData<string>();
        private TCellData<string> _TotalCap = new TCellData<string>();
        private TCellData<string> _TotalPowerConsumption = new TCellData<string>();
        private TCellData<string> _TotalDeviation = new TCellData<string>();
        private TCellData<string> _TotalPerformance = new TCellData<string>();
        private TCellData<string> _totalArea = new TCellData<string>();

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="language"></param>
        public DetaileScheme(UILanguage language, UnitConvert unitConvert) : base(language, unitConvert)
        {
        }

        /// <summary>
        /// 机组
        /// </summary>
        public SelectionParallelTotal selectionParallelTotal { get; set; }

        /// <summary>
        /// Scheme number taken straight from the parallel total. Reading it before
        /// selectionParallelTotal is assigned throws a NullReferenceException, and so does
        /// ProgramName, which depends on it.
        /// </summary>
        public int Index
        {
            get { return selectionParallelTotal.Index; }
        }

        /// <summary>
        /// 方案名称
        /// </summary>
        public string ProgramName
        {
            get
            {
                // The label text and the index are joined with no separator. With a localized
                // "C_scheme" text of "Scheme" and an Index of 3, the name is "Scheme3". The field
                // is recomputed on every read, so a language change shows up at once.
                _ProgramName = string.Format("{0}{1}"
                    , this._language.GetLangText("C_scheme")
                    , Index);
                return _ProgramName;
            }
        }

        /// <summary>
        /// 总价格
        /// </summary>
        public TCellData<string> TotalPrice
        {
            get
            {
                _TotalPrice.Title = this._language.GetLangText("F_TotalPrice");
                // NumberAfterdecimalBit limits the price to two decimal places before
                // GetTextUnitValue attaches the localized price unit.
                _TotalPrice.Data = this.GetTextUnitValue(UIData.NumberOpt.NumberAfterdecimalBit(this.selectionParallelTotal.TotalPrice, 2), this._language.GetLangText("F_PriceUnit"));
                return _TotalPrice;
            }

        }

        /// <summary>
        /// 总台数
        /// </summary>
        public TCellData<string> TotalUnits
        {
            get
            {

                _TotalUnits.Title = this._language.GetLangText("F_TopTotalNumber");
                // The unit count is shown as a plain number, with no unit and no conversion.
                _TotalUnits.Data = string.Format("{0}", this.selectionParallelTotal.TotalUnits);
                return _TotalUnits;
            }
        }

        /// <summary>
        /// 总冷量/总热量
        /// </summary>
        public TCellData<string> TotalCap
        {
            get
            {
                // Only the heating condition selects the heating title and conversion. Every other
                // working-condition model falls through to cooling capacity.
                if (this.selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.HeatingCondition)
                {
                    _TotalCap.Title = this._language.GetLangText("F_TotalHeatingCapacity");
                    // The stored total is treated as kW and converted into whatever display unit
                    // is configured for the HeatingCapacity category.
                    HeatingCapacityValueObjectDto heatingCapacity = this._unitConvert.HeatingCapacityCastTo(this.selectionParallelTotal.TotalCap, "kW", EngineeringUnit.HeatingCapacity);
                    _TotalCap.Data = heatingCapacity.ValidBitValueUnitText();
                }
                else
                {
                    _TotalCap.Title = this._language.GetLangText("F_TotalCoolingCapacity");
                    // The same kW total is converted through the RefrigeratingCapacity category
                    // instead, so the cooling and heating display units can differ.
                    RefrigeratingCapacityValueObjectDto refrigeratingCapacity = this._unitConvert.RefrigeratingCapacityCastTo(this.selectionParallelTotal.TotalCap, "kW", EngineeringUnit.RefrigeratingCapacity);
                    _TotalCap.Data = refrigeratingCapacity.ValidBitValueUnitText();
                }
                return _TotalCap;
            }
        }

        /// <summary>
        /// 总功耗
        /// </summary>
        public TCellData<string> TotalPowerConsumption
        {
            get
            {
                _TotalPowerConsumption.Title = this._language.GetLangText("C_TotalPowerConsumption");
                // Power is stored in kW and converted to the unit chosen for the Power category.
                PowerValueObjectDto power = this._unitConvert.PowerCastTo(this.selectionParallelTotal.TotalPowerConsumption, "kW", EngineeringUnit.Power);
                _TotalPowerConsumption.Data = power.ValidBitValueUnitText();
                return _TotalPowerConsumption;
            }
        }

        /// <summary>
        /// 总偏差
        /// </summary>
        public TCellData<string> TotalDeviation
        {
            get
            {
                // Data is filled before the title is chosen. The deviation keeps two decimals and
                // always carries a literal "%" unit.
                _TotalDeviation.Data = GetTextUnitValue(UIData.NumberOpt.NumberAfterdecimalBit(this.selectionParallelTotal.TotalDeviation, 2), "%");
                if (selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.HeatingCondition)
                {
                    _TotalDeviation.Title = this._language.GetLangText("F_HeatingTolerance");
                }
                else
                {
                    _TotalDeviation.Title = this._language.GetLangText("F_RefrigerationTolerance");
                }
                return _TotalDeviation;
            }
            // Assigning replaces the backing cell, but the next read overwrites its Data and Title
            // from the totals again.
            set
            {
                _TotalDeviation = value;
            }
        }


        /// <summary>
        /// 总能效比
        /// </summary>
        public TCellData<string> TotalPerformance
        {
            get
            {
                // The efficiency keeps two decimals and is always labelled kW/kW, whichever
                // heating or cooling title is picked below.
                _TotalPerformance.Data = GetTextUnitValue(UIData.NumberOpt.NumberAfterdecimalBit(this.selectionParallelTotal.TotalPerformance, 2), "kW/kW");
                if (selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.HeatingCondition)
                {
                    _TotalPerformance.Title = this._language.GetLangText("F_HeatingPerformance");
                }
                else
                {
                    _TotalPerformance.Title = this._language.GetLangText("F_RefrigerationPerformance");
                }
                return _TotalPerformance;
            }
            set
            {
                _TotalPerformance = value;
            }
        }
        /// <summary>
        /// 占地面积
        /// </summary>
        public TCellData<string> totalArea
        {
            get
            {
                // Area is stored in mm2 and converted to the Acreage display unit. It is formatted
                // with ValueUnitText rather than the ValidBit formatting used by the capacity and
                // power totals.
                AcreageValueObjectDto acreage = this._unitConvert.AcreageCastTo(this.selectionParallelTotal.totalArea, "mm2", EngineeringUnit.Acreage);
                _totalArea.Data = acreage.ValueUnitText();
                _totalArea.Title = this._language.GetLangText("F_TotalArea");
                return _totalArea;
            }
            set
            {
                _totalArea = value;
            }
        }
    }
}
