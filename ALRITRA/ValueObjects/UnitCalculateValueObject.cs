using System;

namespace ALRITRA.ValueObjects
{
    /// <summary>
    /// 中间体值
    /// </summary>
    public class UnitCalculateValueObject
    {
        /// <summary>
        /// 是否为热泵 ：true 热泵 false 冷冻
        /// </summary>
        public Boolean IsHot { get; set; }

        /// <summary>
        /// 冷量修正系数
        /// </summary>
        public Decimal? Fc { get; set; }

        /// <summary>
        /// 功率修正系数
        /// </summary>
        public Decimal? Cn { get; set; }

        /// <summary>
        /// 平均性能系数
        /// </summary>
        public Decimal? Chspf { get; set; }

        /// <summary>
        /// 负荷
        /// </summary>
        public Decimal? LoadOrHz { get; set; }

        /// <summary>
        /// 机组性能系数
        /// </summary>
        public Decimal? COP { get; set; }

        /// <summary>
        /// 机组能效比
        /// </summary>
        public Decimal? Eta { get; set; }

        /// <summary>
        /// 机组出水量
        /// </summary>
        public Decimal? QrWater { get; set; }

        /// <summary>
        /// 水系统中机组的水阻
        /// </summary>
        public Decimal? PrWater { get; set; }

        /// <summary>
        /// 机组出水温度
        /// </summary>
        public Decimal? Tout { get; set; }

        /// <summary>
        /// 机组进水温度
        /// </summary>
        public Decimal? Tin { get; set; }

        /// <summary>
        /// 水的比热容
        /// </summary>
        public Decimal? C { get; set; }

        /// <summary>
        /// 机组额定流量
        /// </summary>
        public Decimal? Vr { get; set; }

        /// <summary>
        /// 制热时载冷剂的流量
        /// </summary>
        public Decimal? VhBrine { get; set; }

        /// <summary>
        /// 制冷时载冷剂的流量
        /// </summary>
        public Decimal? VcBrine { get; set; }

        /// <summary>
        /// 制热时水侧载冷剂的流量
        /// </summary>
        public Decimal? VhWater { get; set; }

        /// <summary>
        /// 制冷时水侧载冷剂的流量
        /// </summary>
        public Decimal? VcWater { get; set; }

        /// <summary>
        /// 制冷时水侧载冷剂的量
        /// </summary>
        public Decimal? QcWater { get; set; }

        /// <summary>
        /// 制冷时机组载冷剂的流量
        /// </summary>
        public Decimal? QcBrine { get; set; }


        /// <summary>
        /// 制冷时机组载冷剂的水阻
        /// </summary>
        public Decimal? PcBrine { get; set; }

        /// <summary>
        /// 修正系数
        /// </summary>
        public Decimal? Fμ { get; set; }

        /// <summary>
        /// 卡诺制冷系数
        /// </summary>
        public Decimal? Cf { get; set; }

        /// <summary>
        /// 压缩机内部系统损耗
        /// </summary>
        public Decimal? Pf { get; set; }

        /// <summary>
        /// 热交换器的制冷系数
        /// </summary>
        public Decimal? Ceg { get; set; }

        /// <summary>
        /// 泵消耗功率
        /// </summary>
        public Decimal? Peg { get; set; }

        /// <summary>
        /// 热交换器中载冷剂的水阻
        /// </summary>
        public Decimal? WPDeg { get; set; }

        /// <summary>
        /// 热交换器中载冷剂的流量
        /// </summary>
        public Decimal? Feg { get; set; }

        /// <summary>
        /// 卡诺高温度废热交换器制冷系数
        /// </summary>
        public Decimal? Cet { get; set; }

        /// <summary>
        /// 泵消耗功率
        /// </summary>
        public Decimal? Pet { get; set; }

        /// <summary>
        /// 废热交换器热流量
        /// </summary>
        public Decimal? Aet { get; set; }


        /// <summary>
        /// 卡诺低温度废热交换器制冷系数
        /// </summary>
        public Decimal? Csf { get; set; }

        /// <summary>
        /// 泵消耗功率
        /// </summary>
        public Decimal? Psf { get; set; }

        /// <summary>
        /// 废热交换器合并制冷系数
        /// </summary>
        public Decimal? Ct { get; set; }


        /// <summary>
        /// 泵消耗功率之和
        /// </summary>
        public Decimal? Pt { get; set; }

        /// <summary>
        /// 水泵的耗功
        /// </summary>
        public Decimal? Pwater { get; set; }

        /// <summary>
        /// 水的比热容10摄氏度
        /// </summary>
        public Decimal? CpWater { get; set; }

        /// <summary>
        /// 冷凝器及蒸发器之间的对数平均温差
        /// </summary>
        public Decimal? Tev { get; set; }

    }
}
