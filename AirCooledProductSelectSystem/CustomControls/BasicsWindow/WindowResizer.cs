/*
 * Holds the routed-event arguments raised by BasicsWindows on a size change, and an extension that
 * reads Window's non-public _showingAsDialog field by reflection to tell whether a window was
 * shown modally.
 */
using System;
using AirCooledProductSelectSystem.CustomControls.BasicsWindow;
using System.Windows;

namespace AirCooledProductSelectSystem.CustomControls.BasicsWindow
{
    public class SizeChangeRoutedEventArgs : RoutedEventArgs
    {
        public SizeChangeRoutedEventArgs(RoutedEvent routedEvent, Object source) : base(routedEvent, source) { }
        public double Wb { get; set; }
        public double Hb { get; set; }
    }
    public static class WindowResizer
    {
        /// <summary>
        /// 判断窗体是否以模态方式显示
        /// </summary>
        public static bool IsModal<TWindow>(this TWindow wnd) where TWindow : BasicsWindows
        {
            // When the field is not found on Window, this returns false instead of throwing.
            if (typeof(Window).GetField("_showingAsDialog", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance) == null)
            {
                return false;
            }
            return Convert.ToBoolean(typeof(Window).GetField("_showingAsDialog", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(wnd));////获取字段值返回的是对象
        }
    }
}
