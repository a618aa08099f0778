namespace ALRITRA.Dtos
{
    /// <summary>
    /// 水侧污垢修正系数 
    /// </summary>
    public class DirtCorrectDto
	{
		public int Id
		{
			get;
			set;
		}
		/// <summary>
		/// 污垢ft2* °F *hr /Btu
		/// </summary>
		public decimal Dirt
		{
			// The fouling factor is in imperial units. Convert it before comparing with SI values.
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
    }
}
