/*
 * Freezable key and text pair, declarable as an item in XAML.
 */
using System.Windows;

namespace AirCooledProductSelectSystem.CustomControls
{
    /// <summary>
    /// 显示项：键和文本
    /// </summary>
    public class ItemSource : Freezable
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
        /// Required by Freezable for cloning.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new ItemSource();
        }
    }
}
