/*
 * Holds the texts for the authorization due-reminder dialog: the opener fills UserName,
 * AccountAuthExpireTip, AccountAuthAboutExpireDate and AccountAuthExpireVisibility, the window
 * binds to them, and its only action is closing. WindowLoadedCommand must run before
 * BtnSureCommand because it stores the Window that is closed.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using Microsoft.Practices.Prism.Commands;
using System.Windows;
using System.Windows.Input;

namespace AirCooledProductSelectSystem.ViewModels
{
    /// <summary>
    /// 到期提醒视图模型
    /// </summary>
    public class DueReminderWindowViewModel : NotificationObject
    {
        private string _UserName;

        /// <summary>
        /// Starts as Visibility.Visible, the zero value of the enum, so the expiry text shows
        /// unless the opener collapses it.
        /// </summary>
        private Visibility _AccountAuthExpireVisibility;

        //窗体
        private Window CurrentWindow = null;

        /// <summary>
        /// Takes no services; all content arrives through the properties.
        /// </summary>
        public DueReminderWindowViewModel()
        {

        }

        private string _AccountAuthExpireTip = string.Empty;
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get { return _UserName; }
            set
            {
                _UserName = value;
                RaisePropertyChanged("UserName");
            }
        }

        /// <summary>
        /// 账户到期提醒
        /// </summary>
        public Visibility AccountAuthExpireVisibility
        {
            get { return _AccountAuthExpireVisibility; }
            set
            {
                _AccountAuthExpireVisibility = value;
                RaisePropertyChanged("AccountAuthExpireVisibility");
            }
        }

        /// <summary>
        /// 账户授权信息到期提醒
        /// </summary>
        public string AccountAuthExpireTip
        {
            get { return _AccountAuthExpireTip; }
            set
            {
                _AccountAuthExpireTip = value;
                RaisePropertyChanged("AccountAuthExpireTip");
            }
        }

        private string _AccountAuthAboutExpireDate = string.Empty;
        /// <summary>
        /// 账户授权信息即将到期时间
        /// </summary>
        public string AccountAuthAboutExpireDate
        {
            get { return _AccountAuthAboutExpireDate; }
            set
            {
                _AccountAuthAboutExpireDate = value;
                RaisePropertyChanged("AccountAuthAboutExpireDate");
            }
        }

        /// <summary>
        /// Fixed title text; nothing in this class changes it, though the setter lets the opener do
        /// so.
        /// </summary>
        private string _F_DueReminderTitle = "到期提醒";
        /// <summary>
        /// 到期提醒 Title
        /// </summary>
        public string F_DueReminderTitle
        {
            get { return _F_DueReminderTitle; }
            set
            {
                _F_DueReminderTitle = value;
                RaisePropertyChanged("F_DueReminderTitle");
            }
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        public ICommand WindowLoadedCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            // A parameter that is not a Window leaves CurrentWindow null.
            CurrentWindow = arg.Parameter as Window;
        });

        /// <summary>
        /// 确定命令
        /// </summary>
        public ICommand BtnSureCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            // Closing is the whole confirm action; no result is recorded.
            CurrentWindow.Close();
        });
    }
}
