/*
 * Backs a filter dialog that collects two optional decimal values under a heading set by the
 * caller, and records whether the user confirmed. Loading captures the window and clears Sure;
 * confirm sets Sure and closes, and cancel clears it and closes. Reading Sure after the window has
 * closed tells the two outcomes apart.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using Microsoft.Practices.Prism.Commands;
using System.Windows;
using System.Windows.Input;

namespace AirCooledProductSelectSystem.ViewModels
{
    public class FilterWindowWindowViewModel : NotificationObject
    {
        private string _F_FilterTitle="筛选";
        private string _TitleDescribe;//第一个下拉列表的说明

        /// <summary>
        /// Both values are nullable and are never checked or compared here, so whoever reads them
        /// after a confirm must handle null.
        /// </summary>
        private decimal? _value1;
        public decimal? value1
        {
            set
            {
                _value1 = value;
                RaisePropertyChanged("value1");
            }
            get
            {
                return _value1;
            }
        }
        private decimal? _value2;
        public decimal? value2
        {
            set
            {
                _value2 = value;
                RaisePropertyChanged("value2");
            }
            get
            {
                return _value2;
            }
        }
        private Window CurrentWindow; //当前窗体
        /// <summary>
        /// Public result flag; closing the window by any means other than the two buttons leaves it
        /// false from load.
        /// </summary>
        public bool Sure;   //确认标志

        public FilterWindowWindowViewModel()
        {

        }
        /// <summary>
        /// 筛选条件名 标题
        /// </summary>
        public string TitleDescribe
        {
            set
            {
                _TitleDescribe = value;
                RaisePropertyChanged("TitleDescribe");
            }
            get { return _TitleDescribe; }
        }
        /// <summary>
        /// 筛选 标题
        /// </summary>
        public string F_FilterTitle
        {
            set
            {
                _F_FilterTitle = value;
                RaisePropertyChanged("F_FilterTitle");
            }
            get { return _F_FilterTitle; }
        }
        #region  命令

        //加载
        public ICommand WindowLoadedCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((arg) =>
                {
                    CurrentWindow = arg.Parameter as Window;
                    // Reset on each load so that a reused view model does not carry an earlier
                    // confirm into a new showing.
                    Sure = false;
                   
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
                    // Set before Close so the flag is already true when code waiting on the window
                    // resumes.
                    Sure = true;
                    CurrentWindow.Close();
                });
            }
        }

        //点击取消
        public ICommand BtnCanCelCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((arg) =>
                {
                    Sure = false;
                    CurrentWindow.Close();
                });
            }
        }
        #endregion
    }
}
