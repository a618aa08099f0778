/*
 * View model for a tips dialog, exposing a message and a title (with a default value) that raise
 * change notifications for binding. The loaded command stores the hosting Window passed as its
 * command parameter, and the confirm command closes that stored window, so the loaded command must
 * run first.
 */
using AirCooledProductSelectSystem.Basics.Models;
using System.Windows.Input;
using AirCooledProductSelectSystem.Command;
using Microsoft.Practices.Prism.Commands;
using System.Windows;

namespace AirCooledProductSelectSystem.ViewModels
{
    public class TipsWindowViewModel : NotificationObject
    {
        /// <summary>
        /// Assigned only by WindowLoadedCommand.
        /// </summary>
        private Window CurrentWindow;

        private string _TipMessage = string.Empty;
        public string TipMessage
        {
            get { return _TipMessage; }
            set
            {
                _TipMessage = value;
                // The name passed must match the property so bound views refresh.
                this.RaisePropertyChanged("TipMessage");
            }
        }

        private string _F_TipsTitle="提示";
        public string F_TipsTitle
        {
            get { return _F_TipsTitle; }
            set
            {
                _F_TipsTitle = value;
                this.RaisePropertyChanged("F_TipsTitle");
            }
        }


        public TipsWindowViewModel()
        {

        }


        #region 数据交互


        /// <summary>
        /// 窗口加载完毕之后执行的命令
        /// </summary>
        public ICommand WindowLoadedCommand
        {
            get
            {
                // Each read of this property builds a new command instance.
                return new DelegateCommand<ExCommandParameter>((arg) =>
                {
                    // The as cast yields null when the parameter is not a Window.
                    CurrentWindow = arg.Parameter as Window;
                });
            }
        }


        /// <summary>
        /// 确定按钮，关闭窗口
        /// </summary>
        public ICommand BtnSureCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((arg) =>
                {
                    // Closes the window captured when it loaded.
                    CurrentWindow.Close();
                });
            }
        }


        #endregion
    }
}
