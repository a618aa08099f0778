/*
 * Holds one machine's selection result as a set of section views, such as the scheme, the crew,
 * the performance, the heat exchangers, the compressor, the electrical data, the water model, the
 * drawing and the options, plus lists of part-load and load-line rows. The constructor builds
 * every section eagerly with the same language and unit converter. The Set methods then copy a
 * shared context object from this aggregate into each section and into every list item present at
 * the time of the call. The two visibility properties work out their flags from that context
 * whenever they are read.
 */
using AirCooledProductSelectSystem.Enums;
using AirCooledProductSelectSystem.Utility;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using System.Collections.Generic;

namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    public class MachineViewResultData : MachineViewBase
    {
        /// <summary>
        /// Part-load rows for the IPLV table; like the other two lists, it is public and starts
        /// empty.
        /// </summary>
        public IList<INPLVData> IPLVDatas;

        /// <summary>
        /// Holds the last computed NPLV flag; the getter returns it unchanged while the selection
        /// context is incomplete.
        /// </summary>
        private bool _NPLVVisibility = false;
        public IList<INPLVData> NPLVDatas;

        /// <summary>
        /// Holds the last computed load-line flag, with the same fallback rule as _NPLVVisibility.
        /// </summary>
        private bool _LoadLineVisibility = false;
        public IList<LoadLineData> LoadLineDatas;

        /// <summary>
        /// Every get-only section is created here, so none is null and none can be swapped later;
        /// reportInfo is the only one built without the language and converter.
        /// </summary>
        public MachineViewResultData(UILanguage language, UnitConvert unitConvert) : base(language, unitConvert)
        {
            DetaileScheme = new DetaileScheme(language, unitConvert);
            DetaileCrewInfo = new DetaileCrewInfo(language, unitConvert);
            AtmosInfo = new AtmosInfo(language, unitConvert);
		    DetailePerformanceInfo = new DetailePerformanceInfo(language, unitConvert);
		    DetailePerformanceHInfo = new DetailePerformanceHInfo(language, unitConvert);
            DetaileAirExchangerInfo = new DetaileAirExchangerInfo(language, unitConvert);
            DetaileWaterExchangerInfo = new DetaileWaterExchangerInfo(language, unitConvert);
            DetaileCompressorInfo = new DetaileCompressorInfo(language, unitConvert);
            DetaileElectInfo= new DetaileElectInfo(language, unitConvert);

            IPLVDatas= new List<INPLVData>();
            NPLVDatas = new List<INPLVData>();
            LoadLineDatas = new List<LoadLineData>();
            WaterModelInfo = new WaterModelInfo(language, unitConvert);
		    drawing = new MachineDrawing(language, unitConvert);
		    WaterResistanceCurve = new WaterResistanceCurve(language, unitConvert);
            OptionsInfo = new OptionsInfo(language, unitConvert);
            reportInfo = new ReportInfo();
        }
      
        /// <summary>
        /// Copies the engineering unit group into each section and list item that exists now; rows
        /// added after this call keep their old unit group until the method runs again.
        /// </summary>
        public void SetUnitGroup(UnitGroupDto EngineeringUnit)
        {
            this.EngineeringUnit = EngineeringUnit;
            DetaileScheme.EngineeringUnit = EngineeringUnit;
            DetaileCrewInfo.EngineeringUnit = EngineeringUnit;
            DetailePerformanceInfo.EngineeringUnit = EngineeringUnit;
            DetailePerformanceHInfo.EngineeringUnit = EngineeringUnit;
            DetaileAirExchangerInfo.EngineeringUnit = EngineeringUnit;
            DetaileWaterExchangerInfo.EngineeringUnit = EngineeringUnit;
            DetaileCompressorInfo.EngineeringUnit = EngineeringUnit;
            DetaileElectInfo.EngineeringUnit = EngineeringUnit;

            foreach (var item in IPLVDatas)
            {
                item.EngineeringUnit = EngineeringUnit;
            }
            foreach (var item in NPLVDatas)
            {
                item.EngineeringUnit = EngineeringUnit;
            }
            foreach (var item in LoadLineDatas)
            {
                item.EngineeringUnit = EngineeringUnit;
            }
            WaterModelInfo.EngineeringUnit = EngineeringUnit;
            // The sub-info dictionary may be unset, so it is checked before its values get the
            // unit group.
            if (WaterModelInfo.WaterModelSubInfoDic != null)
            {                
                foreach (var item in WaterModelInfo.WaterModelSubInfoDic)
                {
                    item.Value.EngineeringUnit = EngineeringUnit;
                }
            }
            drawing.EngineeringUnit = EngineeringUnit;
            WaterResistanceCurve.EngineeringUnit = EngineeringUnit;
            OptionsInfo.EngineeringUnit = EngineeringUnit;
        }

        /// <summary>
        /// Follows the same fan-out pattern as SetUnitGroup, but copies the selection unit; the
        /// visibility getters read this value.
        /// </summary>
        public void SetSelectionUnit(SelectionUnitDto selectionUnit)
        {
            this.selectionUnit = selectionUnit;
            DetaileScheme.selectionUnit = selectionUnit;
            DetaileCrewInfo.selectionUnit = selectionUnit;
            AtmosInfo.selectionUnit = selectionUnit;
            DetailePerformanceInfo.selectionUnit = selectionUnit;
            DetailePerformanceHInfo.selectionUnit = selectionUnit;
            DetaileAirExchangerInfo.selectionUnit = selectionUnit;
            DetaileWaterExchangerInfo.selectionUnit = selectionUnit;
            DetaileCompressorInfo.selectionUnit = selectionUnit;
            DetaileElectInfo.selectionUnit = selectionUnit;
            foreach (var item in IPLVDatas)
            {
                item.selectionUnit = selectionUnit;
            }
            foreach (var item in NPLVDatas)
            {
                item.selectionUnit = selectionUnit;
            }
            foreach (var item in LoadLineDatas)
            {
                item.selectionUnit = selectionUnit;
            }
            WaterModelInfo.selectionUnit = selectionUnit;
            if (WaterModelInfo.WaterModelSubInfoDic != null)
            {                
                foreach (var item in WaterModelInfo.WaterModelSubInfoDic)
                {
                    item.Value.selectionUnit = selectionUnit;
                }
            }
            drawing.selectionUnit = selectionUnit;
            WaterResistanceCurve.selectionUnit = selectionUnit;
            OptionsInfo.selectionUnit= selectionUnit;
        }

        /// <summary>
        /// Unlike the other two setters, this replaces LoadLineDatas with a new empty list, so any
        /// load-line rows added before the call are dropped. Add load lines after setting the
        /// detail.
        /// </summary>
        public void SetSelectionUnitDetail(SelectionUnitDetailDto selectionUnitDetail)
        {
            this.selectionUnitDetail = selectionUnitDetail;
            DetaileScheme.selectionUnitDetail = selectionUnitDetail;
            DetaileCrewInfo.selectionUnitDetail = selectionUnitDetail;
            DetailePerformanceInfo.selectionUnitDetail = selectionUnitDetail;
            DetailePerformanceHInfo.selectionUnitDetail = selectionUnitDetail;
            DetaileAirExchangerInfo.selectionUnitDetail = selectionUnitDetail;
            DetaileWaterExchangerInfo.selectionUnitDetail = selectionUnitDetail;
            DetaileCompressorInfo.selectionUnitDetail = selectionUnitDetail;
            DetaileElectInfo.selectionUnitDetail = selectionUnitDetail;

            foreach (var item in IPLVDatas)
            {
                item.selectionUnitDetail = selectionUnitDetail;
            }
            foreach (var item in NPLVDatas)
            {
                item.selectionUnitDetail = selectionUnitDetail;
            }
            LoadLineDatas = new List<LoadLineData>();
            WaterModelInfo.selectionUnitDetail = selectionUnitDetail;
            if (WaterModelInfo.WaterModelSubInfoDic != null)
            {
                foreach (var item in WaterModelInfo.WaterModelSubInfoDic)
                {
                    item.Value.selectionUnitDetail = selectionUnitDetail;
                }
            }
            drawing.selectionUnitDetail = selectionUnitDetail;
            WaterResistanceCurve.selectionUnitDetail = selectionUnitDetail;
            OptionsInfo.selectionUnitDetail = selectionUnitDetail;
        }

        /// <summary>
        /// A null total is ignored, so the scheme keeps whatever total it had before.
        /// </summary>
        public void SetSchemeTotal(SelectionParallelTotal selectionParallelTotal)
        {
            if (selectionParallelTotal == null)
            {
                return;
            }
            DetaileScheme.selectionParallelTotal = selectionParallelTotal;
        }

        public DetaileScheme DetaileScheme { get; }

        public DetaileCrewInfo DetaileCrewInfo { get; }

        public AtmosInfo AtmosInfo { get; }
        public DetailePerformanceInfo DetailePerformanceInfo { get; }
        public DetailePerformanceHInfo DetailePerformanceHInfo { get; }
        public DetaileAirExchangerInfo DetaileAirExchangerInfo { get; }
        public DetaileWaterExchangerInfo DetaileWaterExchangerInfo { get; }
        public DetaileCompressorInfo DetaileCompressorInfo { get; }

        public DetaileElectInfo DetaileElectInfo { get; }

   

        /// <summary>
        /// Reading this property also updates the cached field. With the selection unit, its
        /// working condition and the detail all set, it is true only when the user has the
        /// m_detail_nplv permission, the model is not WATER_HEATING and ShowPLV is on. For example,
        /// permission granted, a cooling model and ShowPLV true give true, while a WATER_HEATING
        /// model gives false whatever the other values are.
        /// </summary>
        public bool NPLVVisibility
        {
            get
            {
                // If any part of the context is missing, the last computed value is returned,
                // which is false before the first full evaluation.
                if (selectionUnit == null || selectionUnit.SelectionWorkingCondition == null || selectionUnitDetail == null)
                {
                    return _NPLVVisibility;
                }
                if (Perminssion.CheckPermission(EnumPermission.m_detail_nplv) && 
                    (selectionUnit.SelectionWorkingCondition.Model != WorkingConditionModel.WATER_HEATING))
                {
                    if (selectionUnitDetail.ShowPLV)
                    {
                        _NPLVVisibility = true;
                    }
                    else
                    {
                        _NPLVVisibility = false;
                    }
                }
                else
                {
                    _NPLVVisibility = false;
                }
                return _NPLVVisibility;

            }
        }

        /// <summary>
        /// Uses the same rule as NPLVVisibility but without the permission check, so load lines can
        /// show while the NPLV table stays hidden.
        /// </summary>
        public bool LoadLineVisibility
        {
            get
            {
                if (selectionUnit == null || selectionUnit.SelectionWorkingCondition == null || selectionUnitDetail == null)
                {
                    return _LoadLineVisibility;
                }
                // For example, ShowPLV true with a WATER_HEATING model gives false, and ShowPLV
                // true with any other model gives true.
                if (selectionUnitDetail.ShowPLV && (selectionUnit.SelectionWorkingCondition.Model != WorkingConditionModel.WATER_HEATING))
                {
                    _LoadLineVisibility = true;
                }
                else
                {
                    _LoadLineVisibility = false;
                }
                return _LoadLineVisibility;
            }
        }



        public WaterModelInfo WaterModelInfo { get; }

        public MachineDrawing drawing { get; }

        public WaterResistanceCurve WaterResistanceCurve { get; }

        /// <summary>
        /// This property is settable. A replacement instance receives no unit group or selection
        /// context until the Set methods are called again, because they assign only to the current
        /// instance.
        /// </summary>
        public OptionsInfo OptionsInfo { get; set; }

    

        /// <summary>
        /// This is built in the constructor without language or converter, and none of the Set
        /// methods pass context to it.
        /// </summary>
        public ReportInfo reportInfo { get; set; }

        public bool IsParallel { get; set; }

        public int TotalUnits { get; set; }

    }
}
