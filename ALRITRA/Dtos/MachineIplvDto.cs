/*
 * Holds one IPLV record for a machine: the owning machine id, an integer category, a standard
 * title and four decimal load values. Each load value is tied to a temperature only by its doc
 * comment. Nothing here checks the category or the values.
 */
using System;

namespace ALRITRA.Dtos
{
    public class MachineIplvDto
    {
        public int Id
        {
            get;
            set;
        }
        /// <summary>
        /// Several rows can share one MachineId, since the IPLV service returns a list.
        /// </summary>
        public int MachineId
        {
            get;
            set;
        }
        /// <summary>
        /// 机组 Iplvs类别
        /// </summary>
        public int Type
        {
            get;
            set;
        }
        /// <summary>
        /// 标准来源
        /// </summary>
        public string StandardTitle
        {
            get;
            set;
        }
        /// <summary>
        /// 负荷19.4℃
        /// </summary>
        public decimal LoadOneZero
        {
            get;
            set;
        }
        /// <summary>
        /// 负荷23.9℃
        /// </summary>
        public decimal LoadSevenFive
        {
            get;
            set;
        }
        /// <summary>
        /// 负荷30℃
        /// </summary>
        public decimal LoadFiveZero
        {
            get;
            set;
        }
        /// <summary>
        /// 负荷35℃
        /// </summary>
        public decimal LoadTwoFive
        {
            get;
            set;
        }
    }
}
