/*
 * Holds one load-line record's settings (condition, load setting, increment, point count,
 * temperature and flow modes, appointed values) together with its calculated points in
 * pLVValueObjectDtos. Two read-only views are rebuilt from those points on every read: dataPoints
 * gives load against COP for the curve, and pLVs gives table rows converted by the base class's
 * ToPLVData. Each view reuses one backing list, so a list a caller kept is cleared and refilled on
 * the next read. Rows read EngineeringUnit for their conversions, so set it and the points before
 * reading pLVs.
 */
using AirCooledProductSelectSystem.Enums;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using ALRITRA.Dtos;
using System.Collections.Generic;

namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    /// <summary>
    /// 机组负荷线：负荷设定与计算点
    /// </summary>
    public class LoadLineData : MachineViewBase
    {
        public LoadLineData(UILanguage language, UnitConvert unitConvert) : base(language, unitConvert)
        {
        }

        /// <summary>
        /// 工况（制冷/制热）
        /// </summary>
        public EnumConditionModel LoadLineModelIndex { get; set; }

        /// <summary>
        /// 记录名字
        /// </summary>
        public string RecordName { get; set; }

        /// <summary>
        /// 负荷设定方式
        /// </summary>
        public EnumLoadSetting LoadSetting { get; set; }

        /// <summary>
        /// 负荷增量
        /// </summary>
        public int Incremental { get; set; }

        /// <summary>
        /// 负荷点数
        /// </summary>
        public int Watermark { get; set; }

        /// <summary>
        /// 出水温度方式
        /// </summary>
        public EnumConsAssiSelection OutletWaterTemperatureType { get; set; }

        /// <summary>
        /// 水流量方式
        /// </summary>
        public EnumConsAssiSelection VolumeFlowType { get; set; }

        /// <summary>
        /// 环境温度方式
        /// </summary>
        public EnumConsAssiSelection AmbientTemperatureType { get; set; }

        /// <summary>
        /// 指定温度
        /// </summary>
        public string AppointTemperature { get; set; }

        /// <summary>
        /// 指定负荷
        /// </summary>
        public string AppointLoad { get; set; }

        /// <summary>
        /// 负荷线图片路径
        /// </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// 计算点
        /// </summary>
        public IList<PLVValueObjectDto> pLVValueObjectDtos { get; set; }

        /// <summary>
        /// Backing list for dataPoints; it is never replaced, only cleared and refilled on each
        /// get.
        /// </summary>
        private IList<DataSeries> _dataPoints = new List<DataSeries>();

        /// <summary>
        /// 负荷-COP 曲线点
        /// </summary>
        public IList<DataSeries> dataPoints
        {
            get
            {
                // Clearing first keeps points from earlier reads from piling up.
                _dataPoints.Clear();
                // With no calculated points the getter returns the empty list, not null.
                if (pLVValueObjectDtos != null)
                {
                    foreach (var item in pLVValueObjectDtos)
                    {
                        // Points without a COP are skipped, so the curve can hold fewer points
                        // than the table.
                        if (item.COP != null)
                        {
                            // X is the load parsed to a number; Y is the COP trimmed by
                            // NumberValidBitDecimal and cast to double.
                            _dataPoints.Add(new DataSeries()
                            {
                                XValue = NumberOpt.ParseDecimalF(item.Load),
                                YValue = (double)NumberOpt.NumberValidBitDecimal(item.COP.Value)
                            });
                        }
                    }
                }
                return _dataPoints;
            }
        }

        private IList<PLVData> _pLVs = new List<PLVData>();

        /// <summary>
        /// 表格行（按工程单位）
        /// </summary>
        public IList<PLVData> pLVs
        {
            get
            {
                // Cleared for the same reason as dataPoints, so rows from a previous read do not
                // repeat.
                _pLVs.Clear();
                if (pLVValueObjectDtos != null)
                {
                    foreach (var item in pLVValueObjectDtos)
                    {
                        // ToPLVData returns null only for a null item, so null entries in the
                        // point list are dropped here.
                        PLVData plVData = ToPLVData(item);
                        if (plVData != null)
                        {
                            _pLVs.Add(plVData);
                        }
                    }
                }
                return _pLVs;
            }
        }
    }
}
