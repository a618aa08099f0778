/*
 * Pairs an integer height with decimal ability and efficiency factors for one altitude row.
 */
namespace ALRITRA.Dtos
{
    /// <summary>
    /// 海拔高度修正系数 
    /// </summary>
    public class AltitudeCorrectDto
	{
		public int Id
		{
			get;
			set;
		}
		public int Height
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
    }
}
