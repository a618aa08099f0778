/*
 * Hooks a WPF window's Win32 message handling to answer WM_GETMINMAXINFO. When the window
 * maximizes, its size and position are set to the work area of the monitor it is on, so it stops
 * at the taskbar. The minimum drag size is raised to the limits set through LimitFormSize.
 * RepairBehavior attaches the hook once the window has a handle and ReSetpairBehavior detaches it.
 * LimitFormSize may be called before or after either, because WndProc reads the limits on every
 * message.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace AirCooledProductSelectSystem.Basics.Helpers
{
    /// <summary>
    /// 窗体行为修复：最大化时不遮挡任务栏，限制窗体拖动的最小尺寸
    /// </summary>
    public class WindowBehaviorHelper
    {
        /// <summary>
        /// Windows sends this message before a window is sized or maximized, and lParam points to a
        /// MINMAXINFO that the handler may edit.
        /// </summary>
        private const int WM_GETMINMAXINFO = 0x0024;
        /// <summary>
        /// Makes MonitorFromWindow return the nearest monitor when the window lies on none.
        /// </summary>
        private const int MONITOR_DEFAULTTONEAREST = 2;

        private readonly Window _window;
        private HwndSource _source;
        /// <summary>
        /// Minimum track size limits, compared with the sizes Windows supplies in the message; 0
        /// means no extra limit.
        /// </summary>
        private int _minWidth;
        private int _minHeight;

        public WindowBehaviorHelper(Window window)
        {
            _window = window;
        }

        /// <summary>
        /// 修复窗体最大化行为（窗体句柄创建后生效）
        /// </summary>
        public void RepairBehavior()
        {
            // A second call while the hook is attached does nothing, so WndProc is never added
            // twice.
            if (_source != null)
            {
                return;
            }
            IntPtr handle = new WindowInteropHelper(_window).Handle;
            // Before the window has been shown there is no handle yet, so the call is retried from
            // SourceInitialized, which fires once the handle exists.
            if (handle == IntPtr.Zero)
            {
                _window.SourceInitialized += (s, e) => RepairBehavior();
                return;
            }
            _source = HwndSource.FromHwnd(handle);
            _source?.AddHook(WndProc);
        }

        /// <summary>
        /// 取消窗体最大化行为的修复
        /// </summary>
        public void ReSetpairBehavior()
        {
            // After this, RepairBehavior can attach the hook again.
            _source?.RemoveHook(WndProc);
            _source = null;
        }

        /// <summary>
        /// 限制窗体拖动的最小尺寸
        /// </summary>
        /// <param name="minWidth">最小宽度</param>
        /// <param name="width">窗体设计宽度</param>
        /// <param name="minHeight">最小高度</param>
        /// <param name="height">窗体设计高度</param>
        public void LimitFormSize(int minWidth, int width, int minHeight, int height)
        {
            _minWidth = minWidth;
            _minHeight = minHeight;
        }

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg != WM_GETMINMAXINFO)
            {
                return IntPtr.Zero;
            }
            // lParam points to memory owned by Windows, so the structure is copied in, edited, and
            // written back below.
            MINMAXINFO mmi = (MINMAXINFO)Marshal.PtrToStructure(lParam, typeof(MINMAXINFO));
            IntPtr monitor = MonitorFromWindow(hwnd, MONITOR_DEFAULTTONEAREST);
            MONITORINFO info = new MONITORINFO { cbSize = Marshal.SizeOf(typeof(MONITORINFO)) };
            // cbSize must be set before GetMonitorInfo is called. If no monitor info is available,
            // the system's own maximize values stay, and the minimum size is still applied.
            if (monitor != IntPtr.Zero && GetMonitorInfo(monitor, ref info))
            {
                // Position is relative to the monitor: with a 40-pixel taskbar on the left,
                // rcWork.Left 40 minus rcMonitor.Left 0 gives X 40. Size is the work area, e.g.
                // 1920×1040 with a 40-pixel bottom taskbar on a 1920×1080 monitor.
                mmi.ptMaxPosition.X = info.rcWork.Left - info.rcMonitor.Left;
                mmi.ptMaxPosition.Y = info.rcWork.Top - info.rcMonitor.Top;
                mmi.ptMaxSize.X = info.rcWork.Right - info.rcWork.Left;
                mmi.ptMaxSize.Y = info.rcWork.Bottom - info.rcWork.Top;
            }
            // Max keeps the system's minimum when it is larger, so a limit of 0 leaves it
            // unchanged.
            mmi.ptMinTrackSize.X = Math.Max(mmi.ptMinTrackSize.X, _minWidth);
            mmi.ptMinTrackSize.Y = Math.Max(mmi.ptMinTrackSize.Y, _minHeight);
            Marshal.StructureToPtr(mmi, lParam, true);
            // handled stays false, so other handlers still receive the message.
            return IntPtr.Zero;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr MonitorFromWindow(IntPtr hwnd, int flags);

        [DllImport("user32.dll")]
        private static extern bool GetMonitorInfo(IntPtr monitor, ref MONITORINFO info);

        /// <summary>
        /// These layouts follow the Win32 structures field for field; changing the order would
        /// break marshaling.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct MINMAXINFO
        {
            public POINT ptReserved;
            public POINT ptMaxSize;
            public POINT ptMaxPosition;
            public POINT ptMinTrackSize;
            public POINT ptMaxTrackSize;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct MONITORINFO
        {
            public int cbSize;
            public RECT rcMonitor;
            public RECT rcWork;
            public int dwFlags;
        }
    }
}
