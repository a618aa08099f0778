/*
 * Backs the help window: it stores the window on load so the confirm button can close it, and
 * fills the certification RichTextBox from an RTF file shipped with the application.
 */
using System.Windows;
using System.Windows.Controls;
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using Microsoft.Practices.Prism.Commands;
using System.Windows.Input;
using System;
using System.IO;
using System.Windows.Documents;
using ALRITRA.ValueObjects;

namespace AirCooledProductSelectSystem.ViewModels
{
    /// <summary>
    /// 帮助文档视图模型
    /// </summary>
    public class HelpDocmentWindowViewModel : NotificationObject
    {
        //窗体
        private Window CurrentWindow = null;

        private string _F_HelpDocTitle = "帮助文档";
        /// <summary>
        /// 帮助文档 Title
        /// </summary>
        public string F_HelpDocTitle
        {
            get { return _F_HelpDocTitle; }
            set
            {
                _F_HelpDocTitle = value;
                RaisePropertyChanged("F_HelpDocTitle");
            }
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        public ICommand WindowLoadedCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            CurrentWindow = arg.Parameter as Window;
        });

        /// <summary>
        /// 确定命令
        /// </summary>
        public ICommand BtnSureCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            CurrentWindow.Close();
        });

        /// <summary>
        /// 认证加载
        /// </summary>
        public ICommand CertificationLoadCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            // The RichTextBox comes from the event sender, not from the command parameter, so the
            // command must be bound to that control's own event.
            RichTextBox richTxtbox = arg.Sender as RichTextBox;
            // The file is read from Resources under the application base directory; File.OpenRead
            // throws if it is absent, and the using block disposes the stream after loading.
            using (FileStream stream = File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\Certification.rtf"))
            {
                // A range over the whole document means Load replaces any existing content with
                // the RTF.
                TextRange textRange = new TextRange(richTxtbox.Document.ContentStart, richTxtbox.Document.ContentEnd);
                textRange.Load(stream, DataFormats.Rtf);
            }
        });

        /// <summary>
        /// 工程加载
        /// </summary>
        public ICommand EngineeringLoadCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {

        });

        /// <summary>
        /// 系统加载
        /// </summary>
        public ICommand SystemLoadCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {

        });

        /// <summary>
        /// 帮助加载
        /// </summary>
        public ICommand HelpLoadCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {

        });
    }
}
