using System;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 机组品牌型号
    /// </summary>
    public class MachineBrandCrewModelDto
    {
        public int Id
        {
            get;
            set;
        }
        /// <summary>
        /// 机组ID
        /// </summary>
        public int MachineId
        {
            // MachineId and BrandId link this row to its machine and brand. The lookups by
            // MachineDto and BrandDto use these fields.
            get;
            set;
        }
        /// <summary>
        /// 品牌ID
        /// </summary>
        public int BrandId
        {
            get;
            set;
        }
        /// <summary>
        /// 品牌类型 0：谷轮
        ///          1: 丹佛斯
        /// </summary>
        public int Type
        {
            // Only 0 and 1 are described. This type gives no meaning for any other value.
            get;
            set;
        }
        /// <summary>
        /// 机组型号
        /// </summary>
        public string CrewModel
        {
            get;
            set;
        }
        /// <summary>
        /// 频率
        /// </summary>
        public decimal Frequency
        {
            // This is a decimal, while MachineDto.ObjFrequency and VoltageSupplyDto.Frequency are
            // ints, so convert before comparing.
            get;
            set;
        }
        /// <summary>
        /// AHIR认证
        /// </summary>
        public int AhriAuth
        {
            // Certification is stored as an int rather than a bool, and EuroventAuth uses the same
            // form.
            get;
            set;
        }
        /// <summary>
        /// Eurovent认证
        /// </summary>
        public int EuroventAuth
        {
            get;
            set;
        }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price
        {
            get;
            set;
        }
        /// <summary>
        /// 授权ISO
        /// </summary>
        public string AuthIso 
        {
            get;
            set;
        }
        /// <summary>
        /// M1
        /// </summary>
        public int MOne
        {
            get;
            set;
        }
        /// <summary>
        /// M2
        /// </summary>
        public int MTwo 
        {
            get;
            set;
        }


    }
}
