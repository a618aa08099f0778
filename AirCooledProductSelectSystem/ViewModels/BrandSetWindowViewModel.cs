/*
 * Backs the brand-selection dialog: on load it asks the brand service for the brands listed in the
 * current user's info, and on confirm it stores the choice in the shared UICacheData.brandSetting,
 * in ALRITRA.ALRITRAConsts.BrandId and through the brand-setting service. The public isSure field
 * tells the opener whether a brand was confirmed. Load and confirm are async lambdas, so the
 * commands return to the caller before the service calls finish.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using Microsoft.Practices.Prism.Commands;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using ALRITRA.Entities.MainEntities;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace AirCooledProductSelectSystem.ViewModels
{
    /// <summary>
    /// 品牌设置视图模型
    /// </summary>
    public class BrandSetWindowViewModel : NotificationObject
    {
        private readonly IBrandSettingApplicationService _brandSetting;

        private readonly IBrandApplicationService _brand;

        private readonly UILanguage _language;

        /// <summary>
        /// Defaults to Visibility.Visible, the zero value of the enum, until the window loads and
        /// sets it from the cached brand.
        /// </summary>
        private Visibility _BrandSetTipVisibility;

        //窗体
        private Window CurrentWindow = null;

        public bool isSure = false;

        private string _F_BrandSetTitle = "品牌设置";
        /// <summary>
        /// 品牌设置 Title
        /// </summary>
        public string F_BrandSetTitle
        {
            get { return _F_BrandSetTitle; }
            set
            {
                _F_BrandSetTitle = value;
                RaisePropertyChanged("F_BrandSetTitle");
            }
        }

        private ObservableCollection<BrandDto> _BrandSouceList = new ObservableCollection<BrandDto>();
        /// <summary>
        /// 品牌序列号下拉框
        /// </summary>
        public ObservableCollection<BrandDto> BrandSouceList
        {
            get { return _BrandSouceList; }
            set
            {
                _BrandSouceList = value;
                RaisePropertyChanged("BrandSouceList");
            }
        }

        /// <summary>
        /// 品牌设置提示
        /// </summary>
        public Visibility BrandSetTipVisibility
        {
            get { return _BrandSetTipVisibility; }
            set
            {
                _BrandSetTipVisibility = value;
                RaisePropertyChanged("BrandSetTipVisibility");
            }
        }

        /// <summary>
        /// Seeded from the cache when the view model is constructed; WindowLoadedCommand replaces
        /// it with the matching item from the fresh list.
        /// </summary>
        private BrandDto _SelectBrandDtoItem = UICacheData.brandSetting;
        public BrandDto SelectBrandDtoItem
        {
            get { return _SelectBrandDtoItem; }
            set
            {
                _SelectBrandDtoItem = value;
                RaisePropertyChanged("SelectBrandDtoItem");
            }
        }

        public BrandSetWindowViewModel(IBrandSettingApplicationService brandSetting,
            IBrandApplicationService brand, UILanguage language)
        {
            _brandSetting = brandSetting;
            _brand = brand;
            _language = language;
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        public ICommand WindowLoadedCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            CurrentWindow = arg.Parameter as Window;
            // Reset on every load so a window reopened from the same instance does not report an
            // earlier confirmation.
            isSure = false;
            int[] brandids = new int[0];
            UIUserInfoData userInfo = UIUserInfoData.GetInstance();
            if (userInfo != null)
            {
                // Each brand id is requested once even if the user's list repeats it; with no user
                // info an empty id array is sent.
                brandids = userInfo.Brand.Select(b => b.BrandId).Distinct().ToArray();
            }
            var brandList = await _brand.GetBrandsAsync(new QueryBrandListDto() { Ids = brandids });
            BrandSouceList.Clear();
            foreach (var item in brandList)
            {
                BrandSouceList.Add(item);
            }

            if (UICacheData.brandSetting == null)
            {
                BrandSetTipVisibility = Visibility.Visible;
                SelectBrandDtoItem = null;
            }
            else
            {
                BrandSetTipVisibility = Visibility.Collapsed;
                // Matching by Id makes the selection an object from BrandSouceList rather than the
                // cached DTO; if the cached brand is not in the user's list the result is null
                // while the tip stays collapsed.
                SelectBrandDtoItem = brandList.FirstOrDefault(s => s.Id == UICacheData.brandSetting.Id);
            }

        });

        /// <summary>
        /// 确定命令
        /// </summary>
        public ICommand BtnSureCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            if (SelectBrandDtoItem == null)
            {
                ShowMsg.MessageTipInfo(_language.GetLangText("C_PleaseSelectTheBrandAndConfirm"), CurrentWindow);
                return;
            }

            // The cache and global brand id are updated before the save is awaited, and isSure is
            // set and the window closed only after the save completes.
            UICacheData.brandSetting = SelectBrandDtoItem;
            ALRITRA.ALRITRAConsts.BrandId = UICacheData.brandSetting.Id;
            await _brandSetting.SaveBrandAsync(UICacheData.brandSetting);
            isSure = true;
            CurrentWindow.Close();



        });

        /// <summary>
        /// 取消命令
        /// </summary>
        public ICommand BtnCanCelCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            isSure = false;
            CurrentWindow.Close();
        });
    }

}
