/*
 * Runs a caller-supplied operation on a BackgroundWorker while a mask window is shown over the
 * main window, then closes the mask and runs the completion handler. Handlers must be attached to
 * RunAction and RunCompletedAction before Run is called. Each call makes its own mask and worker.
 */
using AirCooledProductSelectSystem.ViewModels;
using AirCooledProductSelectSystem.Views;
using System.ComponentModel;

namespace AirCooledProductSelectSystem.Utility
{
    /// <summary>
    /// 遮罩执行：后台线程执行耗时操作，期间以遮罩窗体盖住主窗体，完成后回到界面线程
    /// </summary>
    public class MaskUtil
    {
        /// <summary>
        /// 后台执行的操作（e.Result 传给完成操作）
        /// </summary>
        public event DoWorkEventHandler RunAction;

        /// <summary>
        /// 执行完成后在界面线程执行的操作
        /// </summary>
        public event RunWorkerCompletedEventHandler RunCompletedAction;

        /// <summary>
        /// 显示遮罩并开始执行
        /// </summary>
        public void Run()
        {
            var mask = new MaskWindow();
            var owner = MainWindowViewModel.CurrentWindow;
            if (owner != null && owner.IsVisible)
            {
                mask.Owner = owner;
            }
            var worker = new BackgroundWorker();
            worker.DoWork += (s, e) => RunAction?.Invoke(s, e);
            worker.RunWorkerCompleted += (s, e) =>
            {
                // The mask is closed before the completion handler runs, so anything that handler
                // shows is not left beneath it.
                mask.Close();
                RunCompletedAction?.Invoke(s, e);
            };
            mask.Show();
            worker.RunWorkerAsync();
        }
    }
}
