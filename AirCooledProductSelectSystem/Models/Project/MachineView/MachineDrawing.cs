/*
 * Exposes the selected unit's drawing data for display: localized titles, image file paths and
 * position lists for the outline drawing, foundation drawing, spring isolator bearing points and
 * notes. Every property reads the private Drawing property afresh. Drawing picks the entry in
 * selectionUnitDetail that matches the current machine and falls back to the first entry. Image
 * file names are resolved under ALRITRAConsts.RepoartIamgePath, and dictionary-shaped data is
 * flattened into KeyValues lists. When data is missing, image paths come back null and lists come
 * back empty.
 */
using AirCooledProductSelectSystem.Utility;
using ALRITRA;
using ALRITRA.Dtos;
using ALRITRA.ValueObjects;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    /// <summary>
    /// 机组图纸：外形图、地基图、弹簧减振器承重位置、说明
    /// </summary>
    public class MachineDrawing : MachineViewBase
    {
        public MachineDrawing(UILanguage language, UnitConvert unitConvert) : base(language, unitConvert)
        {
        }

        /// <summary>
        /// 当前机组的图纸数据
        /// </summary>
        private MachineDrawingDto Drawing
        {
            get
            {
                // No detail or no drawing list gives null, which the properties below turn into a
                // null path or an empty list.
                var drawings = selectionUnitDetail?.MachineDrawings;
                if (drawings == null)
                {
                    return null;
                }
                // The detail's machine takes precedence over the selection's; either may be null.
                var machine = selectionUnitDetail.Machine ?? selectionUnit?.Machine;
                // Matches by machine Id; if nothing matches or no machine is known, the first
                // drawing is used, and an empty list gives null.
                return drawings.FirstOrDefault(m => machine != null && m.MachineId == machine.Id) ?? drawings.FirstOrDefault();
            }
        }

        /// <summary>
        /// 图纸文件的完整路径（与品牌图标同在资源目录下）
        /// </summary>
        private static string GetImagePath(string fileName)
        {
            // Null, empty or whitespace file names give null instead of a path.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                return null;
            }
            // Leading slashes are trimmed so Path.Combine does not treat the name as rooted and
            // drop the folder; "/img/a.png" becomes img\a.png under the folder on Windows.
            return Path.Combine(ALRITRAConsts.RepoartIamgePath, fileName.TrimStart('/', '\\').Replace('/', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Flattens a sequence of dictionaries into one list of key/text pairs in enumeration
        /// order. Null dictionaries are skipped, and a null sequence gives an empty list. Values
        /// are formatted with string.Format, so a null value becomes empty text.
        /// </summary>
        private static IList<KeyValues<string>> ToItems<T>(IEnumerable<IDictionary<string, T>> positions)
        {
            if (positions == null)
            {
                return new List<KeyValues<string>>();
            }
            return positions.Where(m => m != null).SelectMany(m => m)
                .Select(m => new KeyValues<string>() { Key = m.Key, Text = string.Format("{0}", m.Value) }).ToList();
        }

        /// <summary>
        /// 外形图标题
        /// </summary>
        public string UnitShapeTitle
        {
            // Titles are looked up by key on each read rather than cached.
            get { return _language.GetLangText("F_ChillerOutlineDrawing"); }
        }

        /// <summary>
        /// 外形图
        /// </summary>
        public string UnitShapeImage
        {
            get { return GetImagePath(Drawing?.OutlineDrawing); }
        }

        /// <summary>
        /// 外形图位置点（mm）
        /// </summary>
        public IList<KeyValues<string>> UnitShapeData
        {
            get { return ToItems(Drawing?.ObjectOutlineDrawingPosition); }
        }

        /// <summary>
        /// 地基图标题
        /// </summary>
        public string UnitFoundationTitle
        {
            get { return _language.GetLangText("F_ChillerFoundationDrawing"); }
        }

        /// <summary>
        /// 地基图
        /// </summary>
        public string UnitFoundationImage
        {
            get { return GetImagePath(Drawing?.GroundPlot); }
        }

        /// <summary>
        /// 地基图位置点（mm）
        /// </summary>
        public IList<KeyValues<string>> UnitFoundationData
        {
            get { return ToItems(Drawing?.ObjectGroundPlotPosition); }
        }

        /// <summary>
        /// 弹簧减振器标题
        /// </summary>
        public string ShockAbsorberTitle
        {
            get { return _language.GetLangText("F_SpringIsolator"); }
        }

        /// <summary>
        /// 弹簧减振器承重位置点：位置点 → 承重
        /// </summary>
        public IList<KeyValues<string>> ShockAbsorberData
        {
            get
            {
                var positions = Drawing?.ObjectAbsorberBearingPosition;
                if (positions == null)
                {
                    return new List<KeyValues<string>>();
                }
                // Each dictionary is one point and is listed only if it has a "point" key; a
                // missing "load" gives empty text.
                return positions.Where(m => m != null && m.ContainsKey("point"))
                    .Select(m => new KeyValues<string>() { Key = m["point"], Text = m.ContainsKey("load") ? m["load"] : string.Empty }).ToList();
            }
        }

        /// <summary>
        /// 说明标题
        /// </summary>
        public string ExplainTitle
        {
            get { return _language.GetLangText("F_Notes"); }
        }

        /// <summary>
        /// 说明：编号 → 当前语言的文字
        /// </summary>
        public IList<KeyValues<string>> ExplainData
        {
            get
            {
                // Each note is a dictionary keyed by language, whose value is itself a dictionary
                // of number to text.
                var explains = Drawing?.ObjectExplain;
                if (explains == null)
                {
                    return new List<KeyValues<string>>();
                }
                // Uses the entry for ALRITRAConsts.Lanaguage, else the note's first value; a note
                // with no values yields null, which ToItems skips.
                return ToItems(explains.Where(m => m != null)
                    .Select(m => m.ContainsKey(ALRITRAConsts.Lanaguage) ? m[ALRITRAConsts.Lanaguage] : m.Values.FirstOrDefault()));
            }
        }
    }
}
