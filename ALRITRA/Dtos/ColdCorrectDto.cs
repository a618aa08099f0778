namespace ALRITRA.Dtos
{
    /// <summary>
    /// 防冻液系数 
    /// </summary>
    public class ColdCorrectDto
	{
		public int Id
		{
			get;
			set;
		}
		/// <summary>
		/// 类别
		/// </summary>
		public string TypeC
		{
			get;
			set;
		}
        /// <summary>
        /// 类别对应的英文
        /// </summary>
        public string TypeE
        {
            // English counterpart of TypeC. Both name the same category, so change them together.
            get;
            set;
        }
        /// <summary>
        /// 浓度(%)
        /// </summary>
        public decimal Concentration
		{
			get;
			set;
		}
		public decimal Ability
		{
			get;
			set;
		}
		public decimal Efficiency
		{
			get;
			set;
		}
		/// <summary>
		/// 水压降
		/// </summary>
		public decimal Wpd
		{
			get;
			set;
		}
		/// <summary>
		/// 流量(%)
		/// </summary>
		public decimal Flow
		{
			// This is a percentage, unlike FlowCorrectDto.Flow, which holds the rated flow as an
			// int.
			get;
			set;
		}
		public decimal Freezing
		{
			get;
			set;
		}
    }
}
