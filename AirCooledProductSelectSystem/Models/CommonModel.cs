/*
 * Looks up the combo-box item that matches a selected key, value or text, and reports whether a
 * set of range checks passed. Each GetItem overload scans its ObservableCollection with
 * FirstOrDefault, so it returns the first match or null when nothing matches.
 * CoefficientLimitResult holds ten pass flags that all start as true. Its IsSuccess is true only
 * while every one of the ten flags is still true, and Message gives one fixed text.
 */
using AirCooledProductSelectSystem.ViewModels;
using ALRITRA.Enums;
using System;
using System.ComponentModel;
using System.Linq;

namespace AirCooledProductSelectSystem.Models
{
    /// <summary>
    /// 公共类
    /// </summary>
    public static class GetCmbSelectItem
    {
        /// <summary>
        /// 键值
        /// </summary>
        /// <param name="DataList">下拉框数据源</param>
        /// <param name="Key">选中的值</param>
        /// <returns>返回与其对应的Item</returns>
        public static ALRITRA.ValueObjects.KeyValues<int> GetItem(
            System.Collections.ObjectModel.ObservableCollection<ALRITRA.ValueObjects.KeyValues<int>> DataList, string Key)
        {
            // Both sides are compared as strings, so the int key 5 matches "5" but not " 5" or
            // "05". The comparison is case-sensitive and ordinal, and a null Key never matches.
            return DataList.FirstOrDefault(m => m.Key.ToString().Equals(Key));
        }

        /// <summary>
        /// 键值
        /// </summary>
        /// <param name="DataList">下拉框数据源</param>
        /// <param name="Key">选中的值</param>
        /// <returns>返回与其对应的Item</returns>
        public static ALRITRA.ValueObjects.KeyValues<int> GetItem(
            System.Collections.ObjectModel.ObservableCollection<ALRITRA.ValueObjects.KeyValues<int>> DataList, int Key)
        {
            // Both values are ints, so no text conversion is needed. The first equal key wins if
            // the list holds duplicates.
            return DataList.FirstOrDefault(m => m.Key.Equals(Key));
        }

        /// <summary>
        /// 键值
        /// </summary>
        /// <param name="DataList">下拉框数据源</param>
        /// <param name="Key">选中的值</param>
        /// <returns>返回与其对应的Item</returns>
        public static string GetItem(
            System.Collections.ObjectModel.ObservableCollection<ALRITRA.ValueObjects.KeyValues<string>> DataList, string Key)
        {
            // Returns only the display Text of the match. The null-conditional operator turns a
            // missing key into a null result, so no exception is thrown when nothing matches.
            return DataList.FirstOrDefault(m => m.Key.Equals(Key))?.Text;
        }

        /// <summary>
        /// 键值
        /// </summary>
        /// <param name="DataList">下拉框数据源</param>
        /// <param name="Value">选中的值</param>
        /// <returns>返回与其对应的Item</returns>
        public static string GetItem(
            System.Collections.ObjectModel.ObservableCollection<string> DataList, string Value)
        {
            // A null, empty or whitespace-only Value falls back to the first entry. That acts as a
            // default selection, and an empty list still yields null.
            if (string.IsNullOrWhiteSpace(Value))
            {
                return DataList.FirstOrDefault();
            }
            // Needs an exact, case-sensitive string match, otherwise the result is null.
            return DataList.FirstOrDefault(m => m.Equals(Value));
        }

        /// <summary>
        /// 键值
        /// </summary>
        /// <param name="DataList">下拉框数据源</param>
        /// <param name="Key">选中的值</param>
        /// <returns>返回与其对应的Item</returns>
        public static AirCooledProductSelectSystem.CustomControls.CustomData GetItem(
           System.Collections.ObjectModel.ObservableCollection<AirCooledProductSelectSystem.CustomControls.CustomData> DataList, int Key)
        {
            // The int is turned into its decimal text before comparing, so 3 is checked against
            // "3".
            return DataList.FirstOrDefault(m => m.Key.Equals(Key.ToString()));
        }

        /// <summary>
        /// Text
        /// </summary>
        /// <param name="DataList">下拉框数据源</param>
        /// <param name="Text">选中的文本</param>
        /// <returns>返回与其对应的Item</returns>
        public static AirCooledProductSelectSystem.CustomControls.CustomData GetItem(
           System.Collections.ObjectModel.ObservableCollection<AirCooledProductSelectSystem.CustomControls.CustomData> DataList, string Text)
        {
            // Matches on the display text instead of the key, for callers that only hold the
            // label.
            return DataList.FirstOrDefault(m => m.Text.Equals(Text));
        }


    }

    /// <summary>
    /// 系数装置
    /// </summary>
    public class CoefficientLimitResult
    {
        /// <summary>   
        /// 是否成功
        /// </summary>
        public bool IsSuccess
        {
            // Worked out on every read rather than stored, so changing any flag takes effect at
            // once.
            get
            {
                // A single false flag, for example FlowCorrect = false, makes the whole result a
                // failure.
                if (AltitudeCorrect
                    && ColdCorrects
                    && FoulingCorrect
                    && FlowCorrect
                    && TotalCooling
                    && TotalHeating
                    && LeavingWaterTempCooling
                    && LeavingWaterTempHeating
                    && FlowCoeffictientCooling
                    && FlowCoeffictientHeating)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string Message
        {
            get
            {
                // The text is the same whichever flag failed. It only makes sense to show it after
                // IsSuccess returns false.
                return "数据存在超限，请修改再计算";
            }
        }

        /// <summary>
        /// 海拔
        /// </summary>
        [Description("海拔")]
        public bool AltitudeCorrect { get; set; } = true;

        /// <summary>
        /// 载冷剂浓度
        /// </summary>
        [Description("载冷剂浓度")]
        public bool ColdCorrects { get; set; } = true;

        /// <summary>
        /// 污垢系数
        /// </summary>
        [Description("污垢系数")]
        public bool FoulingCorrect { get; set; } = true;

        /// <summary>
        /// 流量
        /// </summary>
        [Description("流量")]
        public bool FlowCorrect { get; set; } = true;

        /// <summary>
        /// 总制冷
        /// </summary>
        [Description("总制冷")]
        public bool TotalCooling { get; set; } = true;

        /// <summary>
        /// 总制热
        /// </summary>
        [Description("总制热")]
        public bool TotalHeating { get; set; } = true;

        /// <summary>
        /// 制冷出水温度
        /// </summary>
        [Description("制冷出水温度")]
        public bool LeavingWaterTempCooling { get; set; } = true;

        /// <summary>
        /// 制热出水温度
        /// </summary>
        [Description("制热出水温度")]
        public bool LeavingWaterTempHeating { get; set; } = true;

        /// <summary>
        /// 制冷流量系数
        /// </summary>
        [Description("制冷流量系数")]
        public bool FlowCoeffictientCooling { get; set; } = true;

        /// <summary>
        /// 制热流量系数
        /// </summary>
        [Description("制热流量系数")]
        public bool FlowCoeffictientHeating { get; set; } = true;

    }
}
