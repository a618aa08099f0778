/*
 * Backs the login window. On load it fills the language and area lists and applies the saved
 * language. Login checks credentials through the accredit service and stores user and licence data
 * in the UIUserInfoData singleton. It rejects an expired licence, warns when the licence is near
 * expiry, loads series, machine and area data, then opens the main window and closes this one.
 * Registration checks the form, asks where to save and has the service write the register file.
 * WindowLoadedCommand sets CurrentWindow, which every later tip and dialog uses as its owner.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.Models.Internationalization;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using AirCooledProductSelectSystem.Views;
using ALRITRA;
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using Microsoft.Practices.Prism.Commands;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AirCooledProductSelectSystem.ViewModels
{
    /// <summary>
    /// 登录界面视图模型：登录、注册、加载授权文件、切换语言
    /// </summary>
    public class LoginWindowViewModel : NotificationObject
    {
        private readonly IAccreditApplicationService _accredit;
        private readonly ILanguageApplicationService _languageApplication;
        private readonly FromInternationalization _internationalization;
        private readonly InitSystemData _initSystemData;
        private readonly UILanguage _language;
        /// <summary>
        /// Window factories are called only when a window is needed, so these fields hold no window
        /// instances of their own.
        /// </summary>
        private readonly Func<MainWindow> _mainWindow;
        private readonly Func<DueReminderWindow> _dueReminderWindow;
        private readonly Func<AuthDocumentWindow> _authDocumentWindow;

        //当前窗体
        private Window CurrentWindow;

        //是否已登录成功（未登录就关闭登录窗体时退出程序）
        private bool _isLogin;

        public LoginWindowViewModel(IAccreditApplicationService accredit,
            ILanguageApplicationService languageApplication,
            FromInternationalization internationalization,
            InitSystemData initSystemData,
            UILanguage language,
            Func<MainWindow> mainWindow,
            Func<DueReminderWindow> dueReminderWindow,
            Func<AuthDocumentWindow> authDocumentWindow)
        {
            _accredit = accredit;
            _languageApplication = languageApplication;
            _internationalization = internationalization;
            _initSystemData = initSystemData;
            _language = language;
            _mainWindow = mainWindow;
            _dueReminderWindow = dueReminderWindow;
            _authDocumentWindow = authDocumentWindow;
        }

        #region 登录

        private string _UserName = string.Empty;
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

        private IList<string> _Languages = new List<string>();
        /// <summary>
        /// 可选语言
        /// </summary>
        public IList<string> Languages
        {
            get { return _Languages; }
            set
            {
                _Languages = value;
                RaisePropertyChanged("Languages");
            }
        }

        private string _SelectLanguage;
        /// <summary>
        /// 选中的语言，切换后界面文本随之更新
        /// </summary>
        public string SelectLanguage
        {
            get { return _SelectLanguage; }
            set
            {
                // Returning on an equal value keeps a binding that writes the same language back
                // from running LangChange again.
                if (_SelectLanguage == value)
                {
                    return;
                }
                _SelectLanguage = value;
                RaisePropertyChanged("SelectLanguage");
                // A null or blank selection, as from a cleared list, is shown but not saved, so
                // the stored language setting keeps its last real value.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    UICacheData.settingsInfo.Language = value;
                    _internationalization.LangChange();
                }
            }
        }

        private Visibility _LoginVisibility = Visibility.Visible;
        /// <summary>
        /// 登录部分可见性
        /// </summary>
        public Visibility LoginVisibility
        {
            get { return _LoginVisibility; }
            set
            {
                _LoginVisibility = value;
                RaisePropertyChanged("LoginVisibility");
            }
        }

        private Visibility _RegisterVisibility = Visibility.Collapsed;
        /// <summary>
        /// 注册部分可见性
        /// </summary>
        public Visibility RegisterVisibility
        {
            get { return _RegisterVisibility; }
            set
            {
                _RegisterVisibility = value;
                RaisePropertyChanged("RegisterVisibility");
            }
        }

        #endregion

        #region 注册

        private string _RegisterUserName = string.Empty;
        /// <summary>
        /// 注册用户名
        /// </summary>
        public string RegisterUserName
        {
            get { return _RegisterUserName; }
            set
            {
                _RegisterUserName = value;
                RaisePropertyChanged("RegisterUserName");
            }
        }

        private string _FullName = string.Empty;
        /// <summary>
        /// 姓名
        /// </summary>
        public string FullName
        {
            get { return _FullName; }
            set
            {
                _FullName = value;
                RaisePropertyChanged("FullName");
            }
        }

        private IList<AreaDto> _Areas = new List<AreaDto>();
        /// <summary>
        /// 可注册的国家或地区
        /// </summary>
        public IList<AreaDto> Areas
        {
            get { return _Areas; }
            set
            {
                _Areas = value;
                RaisePropertyChanged("Areas");
            }
        }

        private AreaDto _SelectArea;
        /// <summary>
        /// 选中的国家或地区
        /// </summary>
        public AreaDto SelectArea
        {
            get { return _SelectArea; }
            set
            {
                _SelectArea = value;
                RaisePropertyChanged("SelectArea");
            }
        }

        private string _Enterprise = string.Empty;
        /// <summary>
        /// 企业名称
        /// </summary>
        public string Enterprise
        {
            get { return _Enterprise; }
            set
            {
                _Enterprise = value;
                RaisePropertyChanged("Enterprise");
            }
        }

        private string _Department = string.Empty;
        /// <summary>
        /// 部门
        /// </summary>
        public string Department
        {
            get { return _Department; }
            set
            {
                _Department = value;
                RaisePropertyChanged("Department");
            }
        }

        private string _Email = string.Empty;
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email
        {
            get { return _Email; }
            set
            {
                _Email = value;
                RaisePropertyChanged("Email");
            }
        }

        #endregion

        #region 命令

        /// <summary>
        /// 窗体加载：读取语言列表和注册区域，按设置的语言显示界面
        /// </summary>
        public ICommand WindowLoadedCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            // The command parameter is expected to be the login window itself; every tip and child
            // dialog below is owned by it.
            CurrentWindow = arg.Parameter as Window;
            Languages = _languageApplication.GetLanguages();
            Areas = UICacheData.Registerareas ?? new List<AreaDto>();
            // Writing the backing field bypasses the setter, so loading the saved language neither
            // rewrites the setting nor triggers LangChange. The change is raised by hand, and
            // LangChange then runs exactly once below.
            _SelectLanguage = UICacheData.settingsInfo.Language;
            RaisePropertyChanged("SelectLanguage");
            _internationalization.LangChange();
        });

        /// <summary>
        /// 未登录就关闭登录窗体时退出程序
        /// </summary>
        public ICommand WindowClosingCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            // Closing is also raised when a successful login closes this window. _isLogin is set
            // true before that Close, so the program is shut down only when the user closes the
            // window without logging in.
            if (!_isLogin)
            {
                Application.Current.Shutdown();
            }
        });

        /// <summary>
        /// 登录：验证用户和授权，授权过期时拒绝，即将到期时提醒，然后打开主窗体
        /// </summary>
        public ICommand LoginCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            // The password is read from the PasswordBox passed as parameter, because
            // PasswordBox.Password cannot be bound in WPF. It is null when the parameter is not a
            // PasswordBox.
            string password = (arg.Parameter as PasswordBox)?.Password;
            LoginResultDto result = await _accredit.LoginAsync(new LoginDto { Username = UserName, Password = password });
            if (!result.Result)
            {
                // The service message is used as a language key; GetLangText returns the key
                // unchanged when it has no translation.
                ShowMsg.MessageTipInfo(_language.GetLangText(result.Message), CurrentWindow);
                return;
            }

            // User and licence data go into the shared singleton before the expiry checks, and are
            // discarded again if the licence is rejected.
            UIUserInfoData userInfo = UIUserInfoData.GetInstance();
            userInfo.UserInfo = result.UserInfomation;
            userInfo.AccreditInfomation = result.AccreditInfomation;

            //授权过期：不能登录
            if (result.AccreditInfomation?.ExpiresOn == null || userInfo.ExpiresOnDate.Value < DateTime.Now)
            {
                // Discards the user info stored above, so a rejected login leaves no logged-in
                // user behind.
                UIUserInfoData.Dispose();
                ShowMsg.MessageTipInfo(SingleFromResource.F_AccountAuthExpire, CurrentWindow);
                return;
            }

            //授权即将到期：提醒
            if ((userInfo.ExpiresOnDate.Value - DateTime.Now).TotalDays <= userInfo.AboutToOverdueDays)
            {
                DueReminderWindow reminder = _dueReminderWindow();
                DueReminderWindowViewModel reminderViewModel = (DueReminderWindowViewModel)reminder.DataContext;
                reminderViewModel.UserName = userInfo.UserInfo?.Username;
                reminderViewModel.AccountAuthExpireTip = SingleFromResource.F_AccountAuthAboutExpireBegin + SingleFromResource.F_AccountAuthAboutExpire + SingleFromResource.F_AccountAuthAboutExpireEnd;
                reminderViewModel.AccountAuthAboutExpireDate = userInfo.ExpiresOn;
                reminder.Owner = CurrentWindow;
                // ShowDialog blocks, so login continues only after the user closes the reminder.
                reminder.ShowDialog();
            }

            //加载授权的系列、机组和区域
            await _initSystemData.InitLoadSeriesMachineAreaInfo();

            // Must be set before CurrentWindow.Close below, or the closing command would shut the
            // program down.
            _isLogin = true;
            MainWindow main = _mainWindow();
            // Makes the new window, not the login window, the application's main window before the
            // login window closes.
            Application.Current.MainWindow = main;
            main.Show();
            main.Activate();
            CurrentWindow.Close();
        });

        /// <summary>
        /// 切换到注册
        /// </summary>
        public ICommand ShowRegisterCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            LoginVisibility = Visibility.Collapsed;
            RegisterVisibility = Visibility.Visible;
        });

        /// <summary>
        /// 切换到登录
        /// </summary>
        public ICommand ShowLoginCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            RegisterVisibility = Visibility.Collapsed;
            LoginVisibility = Visibility.Visible;
        });

        /// <summary>
        /// 注册：检查填写内容，选择注册文件的保存位置后生成注册文件
        /// </summary>
        public ICommand RegisterCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            // The parameter is the register control, whose two password boxes are read directly
            // since their passwords cannot be bound.
            RegisterUserControl register = arg.Parameter as RegisterUserControl;
            string password = register?.regPassword.Password;
            string confirmPassword = register?.regConfirmPassword.Password;

            //必填项
            string empty = null;
            // The chain stops at the first missing field in form order, so one field is reported
            // per attempt. For example, a blank user name and a blank email report only the user
            // name. Text fields use IsNullOrWhiteSpace, while the password fields use
            // IsNullOrEmpty and so accept spaces.
            if (string.IsNullOrWhiteSpace(RegisterUserName)) empty = RegisterFromResource.F_UserName;
            else if (string.IsNullOrEmpty(password)) empty = RegisterFromResource.F_Password;
            else if (string.IsNullOrEmpty(confirmPassword)) empty = RegisterFromResource.F_cfgPassword;
            else if (string.IsNullOrWhiteSpace(FullName)) empty = RegisterFromResource.F_FullName;
            else if (SelectArea == null) empty = RegisterFromResource.F_CountryorRegion;
            else if (string.IsNullOrWhiteSpace(Enterprise)) empty = RegisterFromResource.F_EnterpriseName;
            else if (string.IsNullOrWhiteSpace(Department)) empty = RegisterFromResource.F_Department;
            else if (string.IsNullOrWhiteSpace(Email)) empty = RegisterFromResource.F_Email;
            if (empty != null)
            {
                // The missing field's label is joined with the shared "cannot be empty" text.
                ShowMsg.MessageTipInfo(empty + MainFromResource.F_CannotBeEmpty, CurrentWindow);
                return;
            }

            //两次密码一致
            if (password != confirmPassword)
            {
                ShowMsg.MessageTipInfo(RegisterFromResource.F_PasswordInconsistent, CurrentWindow);
                return;
            }

            //注册文件另存为
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            // Starts in the user's Documents folder.
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The suggested file name is the file-name part of ALRITRAConsts.RegisterFile.
            saveFileDialog.FileName = Path.GetFileName(ALRITRAConsts.RegisterFile);
            // WinForms resets the process's current directory after the dialog closes, so browsing
            // does not change it.
            saveFileDialog.RestoreDirectory = true;
            // Cancelling ends the command before the service is called, so nothing is registered.
            if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // The area is sent as the text of the selected area's Id; the required-field check
            // above guarantees SelectArea is set.
            RegisterResultDto result = await _accredit.RegisterAsync(new RegisterDto
            {
                Username = RegisterUserName,
                Password = password,
                Name = FullName,
                Area = SelectArea.Id.ToString(),
                Enterprise = Enterprise,
                Department = Department,
                Email = Email
            }, saveFileDialog.FileName);

            if (!result.Result)
            {
                ShowMsg.MessageTipInfo(_language.GetLangText(result.Message), CurrentWindow);
                return;
            }
            ShowMsg.MessageTipInfo(RegisterFromResource.F_Registersuccessfu + Environment.NewLine + RegisterFromResource.F_RegistersuccessfuExpl, CurrentWindow);
            // After success the new user name is copied into the login form and the view switches
            // back to login.
            UserName = RegisterUserName;
            RegisterVisibility = Visibility.Collapsed;
            LoginVisibility = Visibility.Visible;
        });

        /// <summary>
        /// 加载授权文件（忘记密码时也由此加载新的授权文件）：授权文件窗体选择并验证
        /// </summary>
        public ICommand LoadLicenseCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            // A fresh window is created each time, and its view model is set to full-information
            // verification before it is shown.
            AuthDocumentWindow window = _authDocumentWindow();
            ((AuthDocumentWindowViewModel)window.DataContext).VerifyAuthType = VerifyAuthType.FullInformation;
            window.Owner = CurrentWindow;
            window.ShowDialog();
        });

        #endregion
    }
}
