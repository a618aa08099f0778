/*
 * Holds the drawing data of one machine model, tied to it by MachineId: outline and foundation
 * drawings, their positions, the absorber position and an explanation, all as strings. Static
 * helpers give its property names and table name.
 */
using System.Linq;
using System.Reflection;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 机型图纸
    /// date：2017-05-29 02:39
    /// desc:
    /// </summary>
    public class MachineDrawing : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        /// <summary>
        /// 机型ID
        /// </summary>
        public int MachineId { get; set; }
        /// <summary>
        /// 外形图
        /// </summary>
        public string OutlineDrawing { get; set; }
        /// <summary>
        /// 基础图
        /// </summary>
        public string GroundPlot { get; set; }
        /// <summary>
        /// 外形图位置
        /// </summary>
        public string OutlineDrawingPosition { get; set; }
        /// <summary>
        /// 基础图位置
        /// </summary>
        public string GroundPlotPosition { get; set; }
        /// <summary>
        /// 吸波器位置
        /// </summary>
        public string AbsorberBearingPosition { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string Explain { get; set; }


        /// <summary>
        /// Every declared property is a string except MachineId, so this class contributes seven
        /// names, plus any inherited public ones. The static TableName is filtered out by name.
        /// </summary>
        public static string[] GetFields()
        {
            return typeof(MachineDrawing).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        public static string TableName
        {
            get
            {
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, "MachineDrawing");
            }
        }
    }
}
