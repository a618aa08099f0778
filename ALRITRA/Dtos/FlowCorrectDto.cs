namespace ALRITRA.Dtos
{
	/// <summary>
	/// 流量修正系数 
	/// </summary>
	public class FlowCorrectDto
	{
		public int Id
		{
			get;
			set;
		}
		/// <summary>
		/// 额定流量
		/// </summary>
		public int Flow
		{
			// Stored as an int, so a fractional rated flow cannot be held here.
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
