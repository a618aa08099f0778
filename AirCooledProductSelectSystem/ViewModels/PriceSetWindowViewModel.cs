/*
 * Lists the model prices of the brand in ALRITRAConsts.BrandId, lets the user edit one price at a
 * time in a child dialog, and saves only the prices that differ from what was loaded.
 * WindowLoadedCommand has to run first: it stores the window and fills both _crewModelPrices (all
 * brands) and PriceList (one brand), which BtnSureCommand later compares by ID.
 * PriceItemSetCommand hands the dialog the same PriceInfo object that sits in PriceList, so any
 * change the dialog makes to it shows up in the list. On confirm, the changed DTOs take the new
 * prices, are sent to the service, and the whole loaded list becomes
 * UIMachineData.MachinePriceDataList.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.Models;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Views;
using ALRITRA;
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using Microsoft.Practices.Prism.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace AirCooledProductSelectSystem.ViewModels
{
    /// <summary>
    /// 价格管理视图模型：当前品牌的机型价格列表，逐项修改后保存
    /// </summary>
    public class PriceSetWindowViewModel : NotificationObject
    {
        private readonly ICrewModelPriceApplicationService _crewModelPrice;
        /// <summary>
        /// Each call produces a new dialog window, so every edit opens a fresh PriceItemSetWindow
        /// with its own view model.
        /// </summary>
        private readonly Func<PriceItemSetWindow> _priceItemSetWindow;

        //窗体
        private Window CurrentWindow;

        //读取的机型价格
        private IList<CrewModelPriceDto> _crewModelPrices = new List<CrewModelPriceDto>();

        public PriceSetWindowViewModel(ICrewModelPriceApplicationService crewModelPrice, Func<PriceItemSetWindow> priceItemSetWindow)
        {
            _crewModelPrice = crewModelPrice;
            _priceItemSetWindow = priceItemSetWindow;
        }

        private ObservableCollection<PriceInfo> _PriceList = new ObservableCollection<PriceInfo>();
        /// <summary>
        /// 机型价格列表
        /// </summary>
        public ObservableCollection<PriceInfo> PriceList
        {
            get { return _PriceList; }
            set
            {
                _PriceList = value;
                RaisePropertyChanged("PriceList");
            }
        }

        /// <summary>
        /// 窗体加载：读取当前品牌的机型价格
        /// </summary>
        public ICommand WindowLoadedCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            // Kept so that the dialogs opened later can use it as Owner and the OK and Cancel
            // commands can close it.
            CurrentWindow = arg.Parameter as Window;
            // All brands are kept here, not just the current one, because confirming hands this
            // whole list on as the shared price data.
            _crewModelPrices = await _crewModelPrice.GetCrewModelPricesAsync();
            PriceList.Clear();
            foreach (var item in _crewModelPrices.Where(p => p.BrandId == ALRITRAConsts.BrandId))
            {
                PriceList.Add(new PriceInfo { ID = item.Id, BrandID = item.BrandId, UnitModel = item.CrewModel, price = item.Price });
            }
        });

        /// <summary>
        /// 修改一项价格：在价格项设置窗口中输入
        /// </summary>
        public ICommand PriceItemSetCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            PriceItemSetWindow window = _priceItemSetWindow();
            ((PriceItemSetWindowViewModel)window.DataContext).SelectPriceInfo = arg.Parameter as PriceInfo;
            window.Owner = CurrentWindow;
            window.ShowDialog();
        });

        /// <summary>
        /// 保存修改过的价格，并更新选型使用的价格
        /// </summary>
        public ICommand BtnSureCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            // A DTO counts as changed when a row with its ID shows a different price. For example,
            // a loaded price of 100 for ID 7 edited to 120 puts DTO 7 in the list, while DTOs of
            // other brands have no row and are left out.
            var changed = _crewModelPrices.Where(dto => PriceList.Any(p => p.ID == dto.Id && p.price != dto.Price)).ToList();
            foreach (var dto in changed)
            {
                // First cannot miss here, because the DTO was only selected when a row with this
                // ID exists.
                dto.Price = PriceList.First(p => p.ID == dto.Id).price;
            }
            // With no change, nothing is saved and the shared price data stays as it was, but the
            // window still closes.
            if (changed.Count > 0)
            {
                await _crewModelPrice.SaveCrewModelPricesAsync(changed);
                // The full list, now holding the updated prices, replaces the price data used for
                // selection.
                UIMachineData.MachinePriceDataList = _crewModelPrices;
            }
            CurrentWindow.Close();
        });

        /// <summary>
        /// 取消
        /// </summary>
        public ICommand BtnCanCelCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            CurrentWindow.Close();
        });
    }
}
