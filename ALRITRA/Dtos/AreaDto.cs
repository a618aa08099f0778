/*
 * Carries an area's id, its name and a list of unit ids, where an empty list places no
 * restriction.
 */
namespace ALRITRA.Dtos
{
    public class AreaDto
    {
        public int Id
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 项目限定的机组（界面设置，空为不限）
        /// </summary>
        public System.Collections.Generic.IList<int> Units { get; set; }
    }
}
