/*
 * Backs the about-software window. When the window loads, it reads the shared UIUserInfoData
 * instance and the version constant, and builds an AboutInfo with localized authorization-period
 * and expiry-status text. It then publishes that AboutInfo through AboutVerInfo for binding. The
 * window passed to the load command is kept so the confirm command can close it, so load must run
 * before confirm. All text lookups go through the UILanguage given to the constructor.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using Autofac;
using Microsoft.Practices.Prism.Commands;
using System;
using System.Windows;
using System.Windows.Input;

namespace AirCooledProductSelectSystem.ViewModels
{    /// <summary>
     /// 关于我ViewModel
     /// </summary>
public class AboutMeWindowViewModel : NotificationObject
    {
        /// <summary>
        /// Supplies the localized year, month and expiry-status words used when the load command
        /// builds the display text.
        /// </summary>
        private readonly UILanguage _language;

        private string _longitude = "";

        /// <summary>
        /// Assigned only by WindowLoadedCommand from the command parameter; BtnSureCommand calls
        /// Close on it.
        /// </summary>
        private Window CurrentWindow; //当前窗体
        /// <summary>
        /// 关于本软件 标题
        /// </summary>
        private string _F_AboutMeWindowTitle = "关于软件";
        private AboutInfo _AboutVerInfo;

        /// <summary>
        /// 关于我ViewModel
        /// </summary>
        /// <param name="language"> 选择语言</param>
        public AboutMeWindowViewModel(UILanguage language)
        {
            _language = language;
        }

        public string longitude
        {
            set
            {
                _longitude = value;
                RaisePropertyChanged("longitude");
            }
            get { return _longitude; }
        }
        /// <summary>
        /// 关于本软件 标题
        /// </summary>
        public string F_AboutMeWindowTitle
        {
            set
            {
                _F_AboutMeWindowTitle = value;
                RaisePropertyChanged("F_AboutMeWindowTitle");
            }
            get { return _F_AboutMeWindowTitle; }
        }

        #region  命令

        //加载
        public ICommand WindowLoadedCommand
        {
            get
            {
                // Each read of this property builds a new DelegateCommand; the lambda does all the
                // work when the window's load command fires.
                return new DelegateCommand<ExCommandParameter>((arg) =>
                {
                    CurrentWindow = arg.Parameter as Window;
                    AboutInfo aboutInfo = new AboutInfo();

                    UIUserInfoData userInfoData = UIUserInfoData.GetInstance();

                    aboutInfo.Version = ALRITRA.ALRITRAConsts.VersionText ?? "";
                    aboutInfo.AuthBeginDate = userInfoData.StartTime;
                    aboutInfo.AuthEndDate = userInfoData.ExpiresOn;
                    // Index 0 counts years and index 1 months, and each part is added only when
                    // positive. So {1, 6} gives "1" + year text + "6" + month text, {0, 3} gives
                    // only the month part, and null or {0, 0} leaves the string empty. The array
                    // needs at least two elements.
                    string AuthorizationCycleStr = "";
                    if (userInfoData.Authorizationperiod != null)
                    {
                        if (userInfoData.Authorizationperiod[0]>0)
                        {
                            AuthorizationCycleStr = string.Format("{0}{1}", userInfoData.Authorizationperiod[0], _language.GetLangText("C_Year"));
                        }
                        if (userInfoData.Authorizationperiod[1] > 0)
                        {
                            AuthorizationCycleStr += string.Format("{0}{1}", userInfoData.Authorizationperiod[1], _language.GetLangText("C_Month"));
                        }

                    }
                    aboutInfo.AuthorizationCycle = AuthorizationCycleStr;

                    // Starts as valid, and a null ExpiresOnDate keeps it so. A past expiry
                    // switches it to overdue. An expiry inside the next AboutToOverdueDays days
                    // switches it to about-to-overdue, e.g. 5 days ahead with a window of 30.
                    string OverdueReminder= "("+ _language.GetLangText("F_AuthValid")+")";
                    if (userInfoData.ExpiresOnDate!=null&& userInfoData.ExpiresOnDate < DateTime.Now)
                    {
                        OverdueReminder = "(" + _language.GetLangText("F_AuthOverdue") + ")";
                    }
                    else if (userInfoData.ExpiresOnDate != null && userInfoData.ExpiresOnDate > DateTime.Now && userInfoData.ExpiresOnDate < DateTime.Now.AddDays(userInfoData.AboutToOverdueDays))
                    {
                        OverdueReminder = "(" + _language.GetLangText("F_AuthBeabouttooverdue") + ")";
                    }
                    aboutInfo.OverdueReminder = OverdueReminder;

                    // Assigning through the property raises the change notification that the bound
                    // window needs; setting the field directly would not refresh the view.
                    AboutVerInfo = aboutInfo;
             
                });
            }
        }

        //点击确认命令
        public ICommand BtnSureCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((arg) =>
                {  
                    CurrentWindow.Close();
                });
            }
        }
        public AboutInfo AboutVerInfo
        {
            set
            {
                _AboutVerInfo = value;
                RaisePropertyChanged("AboutVerInfo");
            }
            get { return _AboutVerInfo; }
        }
        #endregion


    }

    /// <summary>
    /// Display container filled by WindowLoadedCommand; every member is a string, so the dates
    /// arrive already formatted from UIUserInfoData.
    /// </summary>
    public class AboutInfo
    {
        /// <summary>
        /// 版本号
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 授权周期
        /// </summary>
        public string AuthorizationCycle { get; set; }
        /// <summary>
        /// 授权开始
        /// </summary>
        public string AuthBeginDate { get; set; }
        /// <summary>
        /// 授权结束
        /// </summary>
        public string AuthEndDate { get; set; }
        /// <summary>
        /// 逾期提醒
        /// </summary>
        public string OverdueReminder { get; set; }
    }
}
