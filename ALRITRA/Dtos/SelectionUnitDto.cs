using ALRITRA.Enums;
using System.Collections.Generic;
using System.Linq;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// A selected scheme as listed among candidates. It is the lighter counterpart of
    /// SelectionUnitDetailDto: it has the MaxABScale and MaxABScaleH values but no curves, drawings
    /// or noise. Plain members cover the whole unit, the A and B suffixes each machine, and an H
    /// the heating side. Machine must be non-null before IsBp or ShowPLV is read. Count starts at
    /// 1, so a scheme that never sets it counts as one machine.
    /// </summary>
    public class SelectionUnitDto
    {
        /// <summary>
        /// 方案机组系列
        /// </summary>
        public SeriesDto Series { get; set; }


        /// <summary>
        /// 机型子系列
        /// </summary>
        public IEnumerable<SubseriesDto> Subseries { get; set; }

        /// <summary>
        /// 方案机型
        /// </summary>
        public MachineDto Machine { get; set; }


        /// <summary>
        /// A机器
        /// </summary>
        public MachineDto MachineA { get; set; }


        /// <summary>
        /// B机器
        /// </summary>
        public MachineDto MachineB { get; set; }

        /// <summary>
        /// 最大A机占比
        /// </summary>
        public decimal MaxABScale { get; set; }


        /// <summary>
        /// 最大A机占比 制热
        /// </summary>
        public decimal MaxABScaleH { get; set; }


        /// <summary>
        /// A机占比
        /// </summary>
        public decimal ABScale { get; set; }


        /// <summary>
        /// A机占比 制热
        /// </summary>
        public decimal ABScaleH { get; set; }


        /// <summary>
        /// 机器类型
        /// </summary>
        public bool IsBp => this.Machine.ObjIsBp;

        /// <summary>
        /// 全负载制冷性能
        /// </summary>
        public IList<MachinePerformanceDto> MachinePerformances { get; set; }

        /// <summary>
        /// 全负载制热性能
        /// </summary>
        public IList<MachinePerformanceDto> MachinePerformancesH { get; set; }

        /// <summary>
        /// 全负载制冷性能A机
        /// </summary>
        public IList<MachinePerformanceDto> MachinePerformancesA { get; set; }

        /// <summary>
        /// 全负载制热机A机
        /// </summary>
        public IList<MachinePerformanceDto> MachinePerformancesHA { get; set; }

        /// <summary>
        /// 全负载制冷性能B机
        /// </summary>
        public IList<MachinePerformanceDto> MachinePerformancesB { get; set; }

        /// <summary>
        /// 全负载制热机B机
        /// </summary>
        public IList<MachinePerformanceDto> MachinePerformancesHB { get; set; }


        /// <summary>
        /// 机器型号机器编号
        /// </summary>
        public MachineBrandCrewModelDto MachineBrandCrewModel { get; set; }

        /// <summary>
        /// A机机器型号机器编号
        /// </summary>
        public MachineBrandCrewModelDto MachineBrandCrewModelA { get; set; }


        /// <summary>
        /// B机机器型号机器编号
        /// </summary>
        public MachineBrandCrewModelDto MachineBrandCrewModelB { get; set; }


        /// <summary>
        /// 是否显示部分负载率
        /// </summary>
        public bool ShowPLV
        {
            // Same rule as in SelectionUnitDetailDto. For 单双机头系统机 systems, part-load values appear
            // only when the A and B lists each have more than one distinct Load. Otherwise only
            // the unit-wide list is checked.
            get
            {
                var flag = false;
                // A null Machine throws here rather than returning false.
                if (Machine.BaseOsType == SysType.单双机头系统机)
                {
                    // A null list on either machine makes its flag false, so the whole unit then
                    // reports false.
                    flag = ShowPLVA && ShowPLVB;
                }
                else
                {
                    // A null list, or one where every row has the same Load, gives false. At least
                    // two distinct loads, for example 100 and 50, are needed for true.
                    flag = MachinePerformances?.Select(o => o.Load).Distinct().Count() > 1;
                }
                return flag;
            }
        }

        /// <summary>
        /// A机是否显示部分负载率
        /// </summary>
        public bool ShowPLVA => MachinePerformancesA?.Select(o => o.Load).Distinct().Count() > 1;

        /// <summary>
        /// B机是否显示部分负载率
        /// </summary>
        public bool ShowPLVB => MachinePerformancesB?.Select(o => o.Load).Distinct().Count() > 1;

        /// <summary>
        /// IPLV
        /// </summary>
        public decimal IPLV { get; set; }


        /// <summary>
        /// IPLV 制热
        /// </summary>
        public decimal IPLVH { get; set; }


        /// <summary>
        /// A机IPLV
        /// </summary>
        public decimal IPLVA { get; set; }

        /// <summary>
        /// A机IPLV 制热
        /// </summary>
        public decimal IPLVHA { get; set; }


        /// <summary>
        /// B机IPLV
        /// </summary>
        public decimal IPLVB { get; set; }

        /// <summary>
        /// B机IPLV 制热
        /// </summary>
        public decimal IPLVHB { get; set; }

        #region 100%负载率参数

        /// <summary>
        /// 最大负载制冷计算参数
        /// </summary>
        public UnitCalculateValueObjectDto MaxUnitCalculate { get; set; }

        /// <summary>
        /// 最大负载制热计算参数
        /// </summary>
        public UnitCalculateValueObjectDto MaxUnitCalculateH { get; set; }


        /// <summary>
        /// A机最大负载制冷计算参数
        /// </summary>
        public UnitCalculateValueObjectDto MaxUnitCalculateA { get; set; }


        /// <summary>
        /// A机最大负载制热计算参数
        /// </summary>
        public UnitCalculateValueObjectDto MaxUnitCalculateHA { get; set; }


        /// <summary>
        /// B机最大负载制冷计算参数
        /// </summary>
        public UnitCalculateValueObjectDto MaxUnitCalculateB { get; set; }


        /// <summary>
        /// B机最大负载制热计算参数
        /// </summary>
        public UnitCalculateValueObjectDto MaxUnitCalculateHB { get; set; }

        #endregion


        #region MIN负载率参数

        /// <summary>
        /// A机最小负载制冷计算参数
        /// </summary>
        public UnitCalculateValueObjectDto MinUnitCalculateA { get; set; }


        /// <summary>
        /// A机最小负载制热计算参数
        /// </summary>
        public UnitCalculateValueObjectDto MinUnitCalculateHA { get; set; }


        /// <summary>
        /// B机最小负载制冷计算参数
        /// </summary>
        public UnitCalculateValueObjectDto MinUnitCalculateB { get; set; }


        /// <summary>
        /// B机最小负载制热计算参数
        /// </summary>
        public UnitCalculateValueObjectDto MinUnitCalculateHB { get; set; }


        #endregion


        #region 设计工况

        /// <summary>
        /// 设计工况制冷计算参数
        /// </summary>
        public UnitCalculateValueObjectDto TMaxUnitCalculateA { get; set; }


        /// <summary>
        /// 设计工况制热计算参数
        /// </summary>
        public UnitCalculateValueObjectDto TMaxUnitCalculateHA { get; set; }


        /// <summary>
        /// 设计工况制冷计算参数
        /// </summary>
        public UnitCalculateValueObjectDto TMaxUnitCalculateB { get; set; }


        /// <summary>
        /// 设计工况制热计算参数
        /// </summary>
        public UnitCalculateValueObjectDto TMaxUnitCalculateHB { get; set; }


        /// <summary>
        /// 设计工况制冷计算参数
        /// </summary>
        public UnitCalculateValueObjectDto TMinUnitCalculateA { get; set; }


        /// <summary>
        /// 设计工况制热计算参数
        /// </summary>
        public UnitCalculateValueObjectDto TMinUnitCalculateHA { get; set; }


        /// <summary>
        /// 设计工况制冷计算参数
        /// </summary>
        public UnitCalculateValueObjectDto TMinUnitCalculateB { get; set; }


        /// <summary>
        /// 设计工况制热计算参数
        /// </summary>
        public UnitCalculateValueObjectDto TMinUnitCalculateHB { get; set; }

        #endregion


        #region 水侧压损

        /// <summary>
        /// 水侧压损
        /// </summary>
        public decimal WatersidePressureDrop { get; set; }

        /// <summary>
        /// 水侧压损制热
        /// </summary>
        public decimal WatersidePressureDropH { get; set; }


        /// <summary>
        /// A机水侧压损
        /// </summary>
        public decimal WatersidePressureDropA { get; set; }


        /// <summary>
        /// A机水侧压损制热
        /// </summary>
        public decimal WatersidePressureDropHA { get; set; }


        /// <summary>
        /// B机水侧压损
        /// </summary>
        public decimal WatersidePressureDropB { get; set; }


        /// <summary>
        /// B机水侧压损制热
        /// </summary>
        public decimal WatersidePressureDropHB { get; set; }

        #endregion


        #region 进出水扬程及最大最小扬程

        /// <summary>
        /// 进出水扬程
        /// </summary>
        public decimal Lift { get; set; }


        /// <summary>
        /// 进出水扬程制热
        /// </summary>
        public decimal LiftH { get; set; }


        /// <summary>
        /// 最大扬程
        /// </summary>
        public decimal HeightLift { get; set; }


        /// <summary>
        /// 最大扬程制热
        /// </summary>
        public decimal HeightLiftH { get; set; }


        /// <summary>
        /// 最小扬程
        /// </summary>
        public decimal LowLift { get; set; }


        /// <summary>
        /// 最小扬程制热
        /// </summary>
        public decimal LowLiftH { get; set; }


        /// <summary>
        /// A机进出水扬程
        /// </summary>
        public decimal LiftA { get; set; }


        /// <summary>
        /// A机进出水扬程制热
        /// </summary>
        public decimal LiftHA { get; set; }


        /// <summary>
        /// A机最大扬程
        /// </summary>
        public decimal HeightLiftA { get; set; }


        /// <summary>
        /// A机最大扬程制热
        /// </summary>
        public decimal HeightLiftHA { get; set; }


        /// <summary>
        /// A机最小扬程
        /// </summary>
        public decimal LowLiftA { get; set; }


        /// <summary>
        /// A机最小扬程制热
        /// </summary>
        public decimal LowLiftHA { get; set; }


        /// <summary>
        /// B机进出水扬程
        /// </summary>
        public decimal LiftB { get; set; }


        /// <summary>
        /// B机进出水扬程制热
        /// </summary>
        public decimal LiftHB { get; set; }


        /// <summary>
        /// B机最大扬程
        /// </summary>
        public decimal HeightLiftB { get; set; }


        /// <summary>
        /// B机最大扬程制热
        /// </summary>
        public decimal HeightLiftHB { get; set; }


        /// <summary>
        /// B机最小扬程
        /// </summary>
        public decimal LowLiftB { get; set; }


        /// <summary>
        /// B机最小扬程制热
        /// </summary>
        public decimal LowLiftHB { get; set; }

        #endregion


        /// <summary>
        /// 100%负载率计算参数
        /// </summary>
        public UnitCalculateValueObjectDto UnitCalculate { get; set; }


        /// <summary>
        /// 100%负载率计算参数制热
        /// </summary>
        public UnitCalculateValueObjectDto UnitCalculateH { get; set; }


        /// <summary>
        /// A机100%负载率计算参数制冷
        /// </summary>
        public UnitCalculateValueObjectDto UnitCalculateA { get; set; }


        /// <summary>
        /// A机100%负载率计算参数制热
        /// </summary>
        public UnitCalculateValueObjectDto UnitCalculateHA { get; set; }


        /// <summary>
        /// B机100%负载率计算参数制冷
        /// </summary>
        public UnitCalculateValueObjectDto UnitCalculateB { get; set; }


        /// <summary>
        /// B机100%负载率计算参数制热
        /// </summary>
        public UnitCalculateValueObjectDto UnitCalculateHB { get; set; }


        /// <summary>
        /// 选型基础信息
        /// </summary>
        public SelectionBaseInfoDto BaseInfo { get; set; }


        /// <summary>
        /// 选型工况信息
        /// </summary>
        public SelectionWorkingConditionDto SelectionWorkingCondition { get; set; }


        /// <summary>
        /// 台数
        /// </summary>
        public int Count { get; set; } = 1;
    }
}
