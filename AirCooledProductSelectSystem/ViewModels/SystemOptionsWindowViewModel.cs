/*
 * Edits the language, the unit group in use and the auto-update flag, and applies them straight
 * away. WindowLoadedCommand stores the window, fills the choices and takes the current values from
 * UICacheData.settingsInfo. BtnSureCommand writes the choices through the settings service and
 * copies them into the same cached settings and into UIMachineData.DefSysUnitGroup. It then calls
 * LangChange on the shared FromInternationalization. The cached settings are shared state that is
 * read at load and written on confirm, so confirming depends on the group list that the load
 * fills.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.Models.Internationalization;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using Microsoft.Practices.Prism.Commands;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace AirCooledProductSelectSystem.ViewModels
{
    /// <summary>
    /// 系统选项视图模型：语言、当前单位组、自动更新
    /// </summary>
    public class SystemOptionsWindowViewModel : NotificationObject
    {
        private readonly ISettingsApplicationService _settings;
        private readonly ILanguageApplicationService _languageApplication;
        private readonly IUnitGroupApplicationService _unitGroup;
        private readonly FromInternationalization _internationalization;

        //窗体
        private Window CurrentWindow;

        public SystemOptionsWindowViewModel(ISettingsApplicationService settings,
            ILanguageApplicationService languageApplication,
            IUnitGroupApplicationService unitGroup,
            FromInternationalization internationalization)
        {
            _settings = settings;
            _languageApplication = languageApplication;
            _unitGroup = unitGroup;
            _internationalization = internationalization;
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
        /// 选中的语言
        /// </summary>
        public string SelectLanguage
        {
            get { return _SelectLanguage; }
            set
            {
                _SelectLanguage = value;
                RaisePropertyChanged("SelectLanguage");
            }
        }

        private IList<UnitGroupWithNameDto> _UnitGroups = new List<UnitGroupWithNameDto>();
        /// <summary>
        /// 单位组
        /// </summary>
        public IList<UnitGroupWithNameDto> UnitGroups
        {
            get { return _UnitGroups; }
            set
            {
                _UnitGroups = value;
                RaisePropertyChanged("UnitGroups");
            }
        }

        private UnitGroupWithNameDto _SelectUnitGroup;
        /// <summary>
        /// 当前单位组
        /// </summary>
        public UnitGroupWithNameDto SelectUnitGroup
        {
            get { return _SelectUnitGroup; }
            set
            {
                _SelectUnitGroup = value;
                RaisePropertyChanged("SelectUnitGroup");
            }
        }

        private bool _Autoupdate;
        /// <summary>
        /// 自动更新
        /// </summary>
        public bool Autoupdate
        {
            get { return _Autoupdate; }
            set
            {
                _Autoupdate = value;
                RaisePropertyChanged("Autoupdate");
            }
        }

        /// <summary>
        /// 窗体加载：读取语言、单位组和当前设置
        /// </summary>
        public ICommand WindowLoadedCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            CurrentWindow = arg.Parameter as Window;
            // The language list arrives without awaiting, so languages, the selected language and
            // the auto-update flag are set before the await below, and the group list appears only
            // after it completes.
            Languages = _languageApplication.GetLanguages();
            SelectLanguage = UICacheData.settingsInfo.Language;
            Autoupdate = UICacheData.settingsInfo.Autoupdate;
            UnitGroups = await _unitGroup.GetUnitGroupsAsync();
            // Groups are matched by name against the cached setting. If no group has that name,
            // the selection stays null and OK refuses to save until the user picks one.
            SelectUnitGroup = UnitGroups.FirstOrDefault(g => g.Name == UICacheData.settingsInfo.UnitGroup);
        });

        /// <summary>
        /// 保存设置，并按新的语言和单位组显示界面
        /// </summary>
        public ICommand BtnSureCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            // Only the unit group is required, because its Name and UnitGroup are read below. The
            // language and the auto-update flag are saved as they stand.
            if (SelectUnitGroup == null)
            {
                ShowMsg.MessageTipInfo(SingleFromResource.F_PleaseSelectUnitGroup, CurrentWindow);
                return;
            }
            // The settings are written through the service first, and then the in-memory copy is
            // updated so that the rest of the program sees the same values without reloading them.
            _settings.SaveSetting(new CreateOrUpdateSettingsInfomationDto
            {
                Autoupdate = Autoupdate,
                Language = SelectLanguage,
                UnitGroup = SelectUnitGroup.Name
            });
            UICacheData.settingsInfo.Autoupdate = Autoupdate;
            UICacheData.settingsInfo.Language = SelectLanguage;
            UICacheData.settingsInfo.UnitGroup = SelectUnitGroup.Name;
            // The selected group's unit settings, not only its name, become the system default
            // unit group.
            UIMachineData.DefSysUnitGroup = SelectUnitGroup.UnitGroup;
            // Runs after every cached value has been set, so it sees the new language and unit
            // group.
            _internationalization.LangChange();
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
