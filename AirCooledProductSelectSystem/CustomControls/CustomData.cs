/*
 * Freezable item with a key, display text and nested child items, usable in XAML lists and as
 * two-level data for the search combo box.
 */
using System.Windows;

namespace AirCooledProductSelectSystem.CustomControls
{
    /// <summary>
    /// 下拉/列表项：键、文本和子项
    /// </summary>
    public class CustomData : Freezable
    {
        /// <summary>
        /// 键
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 文本
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 子项
        /// </summary>
        public FreezableCollection<CustomData> ItemSource { get; set; } = new FreezableCollection<CustomData>();

        /// <summary>
        /// Controls that show the item without a template display Text; a null Text displays
        /// nothing.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }

        /// <summary>
        /// Required by Freezable for cloning.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new CustomData();
        }
    }
}
