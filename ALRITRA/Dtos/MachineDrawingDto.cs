/*
 * Describes drawing data for one machine: outline and foundation drawing file names, plus
 * positions, water pipe inlet and outlet positions and notes. Each of these is kept both as a
 * string and as a matching Object* array. Nothing in the class keeps a string and its array in
 * agreement, so code that sets one must also set the other.
 */
using System.Collections.Generic;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 机组 => 三维图，轮廓图，地基图
    /// </summary>
    public class MachineDrawingDto
    {
        public int Id
        {
            get;
            set;
        }
        /// <summary>
        /// MachineId links the record to MachineDto.Id, and drawing lookups take a whole MachineDto
        /// and return a list of these records.
        /// </summary>
        public int MachineId
        {
            get;
            set;
        }
        /// <summary>
        /// 外形图文件名称
        /// </summary>
        public string OutlineDrawing
        {
            get;
            set;
        }
        /// <summary>
        /// 地基图文件名称
        /// </summary>
        public string GroundPlot
        {
            get;
            set;
        }
        /// <summary>
        /// 外形图位置
        /// </summary>
        public string OutlineDrawingPosition
        {
            get;
            set;
        }
        /// <summary>
        /// 地基图位置
        /// </summary>
        public string GroundPlotPosition
        {
            get;
            set;
        }
        /// <summary>
        /// 冷热水管进出口位置
        /// </summary>
        public string AbsorberBearingPosition
        {
            get;
            set;
        }
        /// <summary>
        /// 注释
        /// </summary>
        public string Explain
        {
            get;
            set;
        }
        /// <summary>
        /// 机组外形图位置对象
        /// </summary>
        public IDictionary<string, int>[] ObjectOutlineDrawingPosition
        {
            // Each array element maps string keys to whole-number values.
            get;
            set;
        }
        /// <summary>
        /// 机组地基图位置对象
        /// </summary>
        public IDictionary<string, int>[] ObjectGroundPlotPosition
        {
            get;
            set;
        }
        /// <summary>
        /// 机组冷热水出入口位置位置对象
        /// </summary>
        public IDictionary<string, string>[] ObjectAbsorberBearingPosition
        {
            // Values here are strings, unlike the integer values in the two position arrays.
            get;
            set;
        }
        /// <summary>
        /// 机组注释位置位置对象
        /// </summary>
        public IDictionary<string, IDictionary<string, string>>[] ObjectExplain
        {
            // Adds one nesting level, because each key maps to a further string-to-string
            // dictionary.
            get;
            set;
        }

    }
}
