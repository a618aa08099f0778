/*
 * Holds a machine's part-load efficiency (IPLV or NPLV) figures for display: a standard label, a
 * weighting formula text, chart points and a list of per-load rows. Setting NormName rebuilds the
 * label that PLVStandardName returns, using NplvType as it is at that moment, so NplvType should
 * be set first. The formula text reads weights from the shared UIMachineData tables, keyed by
 * NormName. The dataPoints and pLVs getters rebuild from pLVValueObjectDtos on every read, and
 * reading pLVs is what refreshes KWKW and KWTON.
 */
using System;
using System.Collections.Generic;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using ALRITRA.ValueObjects;

namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    public class INPLVData : MachineViewBase
    {
        public INPLVData(UILanguage language,UnitConvert unitConvert):base(language, unitConvert)
        {
            
        }
        private string _NormName=string.Empty;
        public string NormName
        {
            get
            {
                return _NormName;
            }
            set
            {
                _NormName = value;
                // The label is built only here, so changing NplvType after NormName leaves the old
                // prefix in place until NormName is set again.
                if (NplvType == INPLVType.IPLV)
                {
                    // The default wraps the raw name, e.g. "X" gives "IPLV(X)"; the three known
                    // standards below replace it with a short fixed label.
                    _PLVStandardName = "IPLV("+ _NormName + ")";
                    if (_NormName.Equals(UIConstant.DEF_SELECTIONSTANDARD_GBT184301))
                    {
                        _PLVStandardName = "IPLV（GB）";
                    }
                    else if (_NormName.Equals(UIConstant.DEF_SELECTIONSTANDARD_AHRI550590))
                    {
                        _PLVStandardName = "IPLV.IP";
                    }
                    else if (_NormName.Equals(UIConstant.DEF_SELECTIONSTANDARD_AHRI551591))
                    {
                        _PLVStandardName = "IPLV.SI";
                    }
                }
                else
                {
                    _PLVStandardName = "NPLV(" + _NormName + ")";
                    if (_NormName.Equals(UIConstant.DEF_SELECTIONSTANDARD_GBT184301))
                    {
                        _PLVStandardName = "NPLV（GB）";
                    }
                    else if (_NormName.Equals(UIConstant.DEF_SELECTIONSTANDARD_AHRI550590))
                    {
                        _PLVStandardName = "NPLV.IP";
                    }
                    if (_NormName.Equals(UIConstant.DEF_SELECTIONSTANDARD_AHRI551591))
                    {
                        _PLVStandardName = "NPLV.SI";
                    }
                }
            }
        }

        /// <summary>
        /// Stays null until NormName is first set.
        /// </summary>
        private string _PLVStandardName;

        public INPLVType NplvType { get; set; }

        public ALRITRA.Enums.WorkingConditionModel ModelIndex { get; set; }

        public string CoolingSelectItem { get; set; }

        public string HeatingSelectItem { get; set; }

        public string RecordName { get; set; }

        public string PLVStandardName
        {
            get
            {
                return _PLVStandardName;
            }
        }

        /// <summary>
        /// Stays empty until pLVs is read, because only CalcPLVListData fills it.
        /// </summary>
        private string _KWKW = string.Empty;
        public string KWKW
        {
            get
            {
                return _KWKW;
            }
        }

        private string _KWTON = string.Empty;
        public string KWTON
        {
            get
            {
                return _KWTON;
            }
        }
        /// <summary>
        /// The initial text is replaced on every read of PLVCalcDesc.
        /// </summary>
        string _PLVCalcDesc = "IPLV or NPLV = 0.023A+0.415B+0.461C+0.101D";
        /// <summary>
        /// Chooses the IPLV or NPLV weight table by NplvType and returns an empty string when
        /// NormName is blank, the table is null or it has no entry for NormName. Loads 100, 75, 50
        /// and 25 give the coefficients of A, B, C and D; for example, weights 0.01, 0.42, 0.45 and
        /// 0.12 give "IPLV or NPLV = 0.01A+0.42B+0.45C+0.12D". A load with no item leaves its
        /// coefficient blank, and a later item with the same load overwrites an earlier one.
        /// </summary>
        string GetPLVCalcDesc()
        {
            string plvCalcDesc=string.Empty;
            if (string.IsNullOrWhiteSpace(NormName))
            {
                return plvCalcDesc;
            }
            string a = "";
            string b = "";
            string c = "";
            string d = "";
            if (NplvType == INPLVType.IPLV)
            {
                if (UIMachineData.IPLVColdNormValues == null)
                {
                    return plvCalcDesc;
                }
                if(!UIMachineData.IPLVColdNormValues.ContainsKey(NormName))
                {
                    return plvCalcDesc;
                }
                foreach (var item in UIMachineData.IPLVColdNormValues[NormName])
                {
                    // Items whose Load is not one of the four values match no branch and are
                    // ignored.
                    if (item.Load==100)
                    {
                        a = string.Format("{0}",item.Weight);
                        continue;
                    }
                    if (item.Load == 75)
                    {
                        b = string.Format("{0}", item.Weight);
                        continue;
                    }
                    if (item.Load == 50)
                    {
                        c = string.Format("{0}", item.Weight);
                        continue;
                    }
                    if (item.Load == 25)
                    {
                        d = string.Format("{0}", item.Weight);
                        continue;
                    }
                }
            }
            else
            {
                if (UIMachineData.NPLVColdNormValues == null)
                {
                    return plvCalcDesc;
                }
                if (!UIMachineData.NPLVColdNormValues.ContainsKey(NormName))
                {
                    return plvCalcDesc;
                }
                foreach (var item in UIMachineData.NPLVColdNormValues[NormName])
                {
                    if (item.Load == 100)
                    {
                        a = string.Format("{0}", item.Weight);
                        continue;
                    }
                    if (item.Load == 75)
                    {
                        b = string.Format("{0}", item.Weight);
                        continue;
                    }
                    if (item.Load == 50)
                    {
                        c = string.Format("{0}", item.Weight);
                        continue;
                    }
                    if (item.Load == 25)
                    {
                        d = string.Format("{0}", item.Weight);
                        continue;
                    }
                }
            }
            plvCalcDesc =$"IPLV or NPLV = {a}A+{b}B+{c}C+{d}D";
            return plvCalcDesc;
        }
        public string PLVCalcDesc
        {
            get
            {
                _PLVCalcDesc = GetPLVCalcDesc();
                return _PLVCalcDesc;
            }
        }
        public string IPLVDesc
        {
            get 
            {
                // NormName is inserted as is, so a blank name leaves a gap in the sentence.
                return "The IPLV or NPLV is calculated in accordance with the " +NormName+ " as follows:";
            }
        }

        private IList<ALRITRA.Dtos.PLVValueObjectDto> _pLVValueObjectDtos;
        public IList<ALRITRA.Dtos.PLVValueObjectDto> pLVValueObjectDtos
        {
            get
            {
                return _pLVValueObjectDtos;
            }
            set
            {
                _pLVValueObjectDtos = value;
            }
        }
        /// <summary>
        /// Clears first so that repeated reads do not add duplicate points; entries without a COP
        /// are skipped. X is the parsed Load, and Y is the COP after NumberValidBitDecimal.
        /// </summary>
        private void CalcPLVDataPointsData()
        {
            _dataPoints.Clear();
            if (_pLVValueObjectDtos == null)
            {
                return;
            }
            foreach (var item in _pLVValueObjectDtos)
            {
                if (item.COP != null)
                {
                    DataSeries dataSeriesV = new DataSeries()
                    {
                        XValue = NumberOpt.ParseDecimalF(item.Load),
                        YValue = (double)NumberOpt.NumberValidBitDecimal(item.COP.Value)
                    };
                    _dataPoints.Add(dataSeriesV);
                }
            }
        }
        private IList<DataSeries> _dataPoints = new List<DataSeries>();
        /// <summary>
        /// The same list instance is refilled on every read, so a reference held by a caller
        /// changes whenever this getter runs again.
        /// </summary>
        public IList<DataSeries> dataPoints
        {
            get
            {
                CalcPLVDataPointsData();
                return _dataPoints;
            }
        }
        /// <summary>
        /// Sums COP times Weight into kw, then converts: 3.516 / kw. For example, COPs 3.0, 3.5,
        /// 4.0 and 4.5 with weights 0.01, 0.42, 0.45 and 0.12 give kw = 3.84 and 3.516 / 3.84 =
        /// 0.915625. When the DTO list is null, both labels are reset, but rows from an earlier
        /// read stay in _pLVs.
        /// </summary>
        private void CalcPLVListData()
        {
            _KWKW = string.Empty;
            _KWTON = string.Empty;
            decimal kw = 0.0M;
            decimal Ton = 0.0M;
            if (_pLVValueObjectDtos == null)
            {
                return;
            }
            _pLVs.Clear();
            foreach (var item in _pLVValueObjectDtos)
            {
                if (item.COP != null)
                {
                    // An entry without a COP adds nothing to the sum, but it still becomes a row
                    // below.
                    kw = kw +  (item.COP.Value * item.Weight);
                }
                // Rows for which ToPLVData returns null are left out of the list.
                PLVData plVData = ToPLVData(item);
                if (plVData != null)
                {
                    _pLVs.Add(plVData);
                }
            }
            // The guard avoids dividing by zero; kw is 0 when every entry lacks a COP.
            if (kw > 0)
            {
                Ton = (decimal)(3.516 / (double)kw);
            }
            // Zero is shown as a plain "0" rather than passed through NumberValidBit.
            _KWKW =$"{(kw == 0 ? "0" : NumberOpt.NumberValidBit(kw))} kW/kW";
            _KWTON = $"{(Ton == 0 ? "0" : NumberOpt.NumberValidBit(Ton))} kW/Ton";
        }
        private IList<PLVData> _pLVs = new List<PLVData>();
        /// <summary>
        /// Reading this getter also refreshes KWKW and KWTON.
        /// </summary>
        public IList<PLVData> pLVs
        {
            get
            {
                CalcPLVListData();
                return _pLVs;
            }
        }

        public string ImagePath { get; set; }
    }
}
