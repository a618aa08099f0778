/*
 * Gives a window rounded corners by building a GDI rounded-rectangle region and assigning it to
 * the window handle. InitWindow and WindowSizeChange share one path, so each call rebuilds the
 * region from the size passed in.
 */
using System;
using System.Runtime.InteropServices;

namespace AirCooledProductSelectSystem.Basics.Helpers
{
    /// <summary>
    /// 窗体外形的 Win32 调用
    /// </summary>
    public static class NativeMethods
    {
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(int left, int top, int right, int bottom, int widthEllipse, int heightEllipse);

        [DllImport("user32.dll")]
        private static extern int SetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool redraw);

        /// <summary>
        /// 窗体加载时设置圆角区域（圆角为 0 时不裁剪窗体）
        /// </summary>
        public static void InitWindow(IntPtr hwnd, double width, double height, int radius)
        {
            WindowSizeChange(hwnd, width, height, radius);
        }

        /// <summary>
        /// 窗体大小改变时重设圆角区域（圆角为 0 时不裁剪窗体）
        /// </summary>
        public static void WindowSizeChange(IntPtr hwnd, double width, double height, int radius)
        {
            // A zero handle makes the call do nothing.
            if (hwnd == IntPtr.Zero)
            {
                return;
            }
            if (radius <= 0 || double.IsNaN(width) || double.IsNaN(height))
            {
                // A null region removes any clipping, so the whole rectangular window shows again.
                SetWindowRgn(hwnd, IntPtr.Zero, true);
                return;
            }
            // Width and height are truncated to int and then widened by one, e.g. 300.6 by 200
            // with radius 8 gives the region (0, 0, 301, 201) with 8-pixel corner ellipses. After
            // a successful SetWindowRgn the system owns the region handle.
            SetWindowRgn(hwnd, CreateRoundRectRgn(0, 0, (int)width + 1, (int)height + 1, radius, radius), true);
        }
    }
}
