/*
 * Backs the authorization-file dialog: the user browses for a file, and confirming hands its path
 * to the accredit service, which imports it and reports success. The result is left in the public
 * BtnSur field for the code that opened the window, since the commands only close it and return
 * nothing. WindowLoadedCommand must run first to store the Window used for closing and as owner of
 * the messages. VerifyAuthType, set from outside, picks which success message is shown.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.Utility;
using AutoMapper;
using ALRITRA.IApplicationServices;
using Microsoft.Practices.Prism.Commands;
using System;
using System.Windows;
using System.Windows.Input;

namespace AirCooledProductSelectSystem.ViewModels
{
    public class AuthDocumentWindowViewModel : NotificationObject
    {
        private readonly IAccreditApplicationService _accredit;
        private readonly UILanguage _language;

        public delegate void CallBackFunction(bool IsSure, string Info = "");

        /// <summary>
        /// 当前窗口
        /// </summary>
        private Window CurrentWindow = null;

        /// <summary>
        /// True only after a successful import; cancel and a failed import both leave it false, so
        /// callers read it once the window has closed.
        /// </summary>
        public bool BtnSur = false;

        private string _FilePath = string.Empty;
        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath
        {
            get { return _FilePath; }
            set
            {
                _FilePath = value;
                RaisePropertyChanged("FilePath");
            }
        }

        private string _F_AuthorizationManagementTitle = "授权管理";
        /// <summary>
        /// 授权管理 Title
        /// </summary>
        public string F_AuthorizationManagementTitle
        {
            get { return _F_AuthorizationManagementTitle; }
            set
            {
                _F_AuthorizationManagementTitle = value;
                RaisePropertyChanged("F_AuthorizationManagementTitle");
            }
        }

        private string _F_ForgetPasswordWindowTitle = "忘记密码";
        /// <summary>
        /// 忘记密码 Title
        /// </summary>
        public string F_ForgetPasswordWindowTitle
        {
            get { return _F_ForgetPasswordWindowTitle; }
            set
            {
                _F_ForgetPasswordWindowTitle = value;
                RaisePropertyChanged("F_ForgetPasswordWindowTitle");
            }
        }

        private string _F_VerifyAuthorizationTitle = "验证授权文件";
        /// <summary>
        /// 验证授权文件 Title
        /// </summary>
        public string F_VerifyAuthorizationTitle
        {
            get { return _F_VerifyAuthorizationTitle; }
            set
            {
                _F_VerifyAuthorizationTitle = value;
                RaisePropertyChanged("F_VerifyAuthorizationTitle");
            }
        }

        /// <summary>
        /// FullInformation shows the verification-succeeded text; any other value shows the text
        /// for a newly loaded authorization.
        /// </summary>
        public VerifyAuthType VerifyAuthType { get; set; }

        public AuthDocumentWindowViewModel(IAccreditApplicationService accredit, UILanguage language)
        {
            _accredit = accredit;
            _language = language;
        }

        public ICommand WindowLoadedCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            //窗口加载完成
            CurrentWindow = arg.Parameter as Window;
        });

        public ICommand WindowClosingCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {

        });

        /// <summary>
        /// 选择授权文件命令
        /// </summary>
        public ICommand BtnBrowseCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            // Starts in the user's Documents folder; RestoreDirectory puts the process working
            // directory back after the dialog closes.
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The .auth filter is listed first, so it is the default, with an all-files fallback.
            openFileDialog1.Filter = "auth files (*.auth)|*.auth|All files (*.*)|*.*";
            openFileDialog1.RestoreDirectory = true;
            // Cancelling the dialog keeps the previously chosen path.
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FilePath = openFileDialog1.FileName;
            }
        });

        /// <summary>
        /// 取消命令
        /// </summary>
        public ICommand BtnCancelCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            BtnSur = false;
            CurrentWindow.Close();
        });

        /// <summary>
        /// 确定命令
        /// 加载授权文件
        /// </summary>
        public ICommand BtnSureCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            // The service alone decides success; FilePath is passed as it stands, even when
            // nothing was browsed.
            BtnSur = _accredit.ImportAccreditFile(FilePath);
            if (BtnSur)
            {
                if (VerifyAuthType == VerifyAuthType.FullInformation)
                {
                    ShowMsg.MessageTipInfo(_language.GetLangText("C_CongratulationsverificationSuccessful"), CurrentWindow);
                }
                else
                {
                    ShowMsg.MessageTipInfo(_language.GetLangText("C_AfterTheNewAuthorizationIsLoaded"), CurrentWindow);
                }
                // The window closes only on success; on failure it stays open so another file can
                // be chosen.
                CurrentWindow.Close();
            }
            else
            {
                ShowMsg.MessageTipInfo(_language.GetLangText("C_SorryVerificationFailed"), CurrentWindow);
            }
        });
    }
}
