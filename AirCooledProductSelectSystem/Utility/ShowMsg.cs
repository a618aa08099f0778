/*
 * Shows a message in a modal tips window, centred on the given owner when that owner is visible
 * and on the screen otherwise.
 */
using AirCooledProductSelectSystem.ViewModels;
using AirCooledProductSelectSystem.Views;
using System.Windows;

namespace AirCooledProductSelectSystem.Utility
{
    /// <summary>
    /// 提示信息
    /// </summary>
    public static class ShowMsg
    {
        /// <summary>
        /// 以提示窗体显示信息
        /// </summary>
        /// <param name="message">提示内容</param>
        /// <param name="owner">所属窗体</param>
        public static void MessageTipInfo(string message, Window owner)
        {
            TipsWindow tips = new TipsWindow();
            tips.DataContext = new TipsWindowViewModel { TipMessage = message };
            // WPF refuses an owner window that has not been shown, so a null or hidden owner falls
            // back to screen centring with no owner.
            if (owner != null && owner.IsVisible)
            {
                tips.Owner = owner;
                tips.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            else
            {
                tips.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
            tips.ShowDialog();
        }
    }
}
