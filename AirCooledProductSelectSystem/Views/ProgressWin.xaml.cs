/*
 * Topmost, fixed-size progress window placed at the screen's top-left corner. Once loaded, it
 * clears the system menu bit from its native window style, which removes the title-bar close
 * button. SetProgressValue and SetProgressMaxValue send updates to the progress bar through the
 * window's dispatcher, so other threads can report progress.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// ProgressWin.xaml 的交互逻辑
    /// </summary>
    public partial class ProgressWin : Window
    {
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;

        public Action<string> SelectAction;

        [DllImport("user32.dll", EntryPoint = "GetWindowLong", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        public ProgressWin()
        {
            this.InitializeComponent();
            this.Loaded += ProgressWin_Loaded;
            this.ResizeMode = ResizeMode.NoResize;
            this.Topmost = true;
            this.Left = 0;
            this.Top = 0;
        }

        private void ProgressWin_Loaded(object sender, RoutedEventArgs e)
        {
            IntPtr handle = new WindowInteropHelper(this).Handle;
            // This runs on Loaded because the native handle only exists once the window has been
            // created; the style is read, masked and written back so the other style bits stay
            // unchanged.
            SetWindowLong(handle, GWL_STYLE, GetWindowLong(handle, GWL_STYLE) & ~WS_SYSMENU);
        }

        public void SetProgressValue(double value)
        {
            // Dispatcher.Invoke blocks the calling thread until the UI thread has applied the
            // value.
            this.Dispatcher.Invoke(new Action(() =>
            {
                this._progress.Value = value;
            })
            );
        }

        public void SetProgressMaxValue(double value)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                this._progress.Maximum = value;
            })
            );
        }
    }
}
