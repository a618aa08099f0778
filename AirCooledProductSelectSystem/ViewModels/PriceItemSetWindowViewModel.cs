/*
 * Backs a dialog that sets the unit price of one selected price item. The loaded command captures
 * the window, and both buttons need it, so it must run first. Confirm parses the entered text as a
 * decimal, rejects text that does not parse or a zero value with a localized tip, writes the price
 * into SelectPriceInfo and closes. Cancel only closes. ButtonSure records which button ended the
 * dialog.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.Models;
using AirCooledProductSelectSystem.Utility;
using Microsoft.Practices.Prism.Commands;
using System.Windows.Input;

namespace AirCooledProductSelectSystem.ViewModels
{
    public class PriceItemSetWindowViewModel:NotificationObject
    {
        private readonly UILanguage _language;
        private string _F_PriceItemSetTitle = "价格设置";
        private PriceInfo _SelectPriceInfo;
        /// <summary>
        /// Defaults to false and becomes true only after a valid price is confirmed.
        /// </summary>
        public bool ButtonSure;

        private System.Windows.Window CurrentWindow;

        public PriceItemSetWindowViewModel(UILanguage language)
        {
            _language = language;
        }
        /// <summary>
        /// 选择的单价项
        /// </summary>
        public PriceInfo SelectPriceInfo
        {
            get { return _SelectPriceInfo; }
            set { 
                _SelectPriceInfo = value;
                RaisePropertyChanged("SelectPriceInfo");
            }
        }

        /// <summary>
        /// 价格设置窗口标题
        /// </summary>
        public string F_PriceItemSetTitle
        {
            get { return _F_PriceItemSetTitle; }
            set
            {
                _F_PriceItemSetTitle = value;
                RaisePropertyChanged("F_PriceItemSetTitle");
            }
        }

        public ICommand WindowLoadedCommand
        {
            get { return new DelegateCommand<ExCommandParameter>(arg => {
                CurrentWindow = arg.Parameter as System.Windows.Window;
            }); }
        }

        public ICommand BtnSureCommand
        {
            get { return new DelegateCommand<ExCommandParameter>(arg => {
                decimal price;
                // For example, "12.5" is stored as 12.5, while "abc" or "0" shows the tip and
                // leaves the window open.
                bool result = decimal.TryParse(arg.Parameter.ToString(), out price);
                if (!result || price == 0)
                {
                    ShowMsg.MessageTipInfo(_language.GetLangText("C_PleaseEnterThePrice"), CurrentWindow);
                    return;
                }
                // SelectPriceInfo must be set before confirming. The price is written into that
                // object, so any holder of the same instance sees the change.
                SelectPriceInfo.price = price;
                ButtonSure = true;
                CurrentWindow.Close();
            }); }
        }

        public ICommand BtnCanCelCommand
        {
            get { return new DelegateCommand<ExCommandParameter>(arg => {
                ButtonSure = false;
                CurrentWindow.Close();
            }); }
        }
    }
}
