/*
 * Backs the main window. Menu commands open modal tool windows owned by the main window. Project
 * commands create, open and save a project made of ConditionalSelection tabs. The static
 * CurrentWindow, set on load, is the owner for dialogs and tips and is also handed to every
 * selection. Opening converts the service's ProjectDto through ProjectDtoToUIConvert, and saving
 * converts back through ProjectUIToDtoConvert. While CurrentProject is null the start page shows
 * and the project commands do nothing.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.Models;
using AirCooledProductSelectSystem.Models.Internationalization;
using AirCooledProductSelectSystem.Models.Project;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using AirCooledProductSelectSystem.Views;
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using log4net;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Win32;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace AirCooledProductSelectSystem.ViewModels
{
    /// <summary>
    /// 主窗体视图模型
    /// </summary>
    public class MainWindowViewModel : NotificationObject
    {
        private readonly Func<LoginWindow> _loginWindow;
        private readonly InitSystemData _initSystemData;
        private readonly Func<UnitConversionWindow> _unitConversionWindow;
        private readonly Func<SystemOptionsWindow> _systemOptionsWindow;
        private readonly Func<BrandSetWindow> _brandSetWindow;
        private readonly Func<PriceSetWindow> _priceSetWindow;
        private readonly Func<HelpDocmentWindow> _helpDocmentWindow;
        private readonly Func<AboutMeWindow> _aboutMeWindow;
        private readonly Func<ProductUpgradeWindow> _productUpgradeWindow;
        private readonly Func<AuthDocumentWindow> _authDocumentWindow;
        private readonly Func<AddProjectWindow> _addProjectWindow;
        private readonly IProjectManageApplicationService _projectManage;
        private readonly ProjectUIToDtoConvert _projectUIToDto;
        private readonly ProjectDtoToUIConvert _projectDtoToUI;
        private readonly ILog _log;
        private readonly FilterWindowWindowViewModel _filterWindowWindowViewModel;
        private readonly UILanguage _language;
        private readonly DataQuery _dataQuery;
        private readonly UnitConvert _unitConvert;

        /// <summary>
        /// 主窗体（其他窗体和提示以它为所属窗体）
        /// </summary>
        public static Window CurrentWindow { get; private set; }

        public MainWindowViewModel(Func<LoginWindow> loginWindow,
            InitSystemData initSystemData,
            Func<UnitConversionWindow> unitConversionWindow,
            Func<SystemOptionsWindow> systemOptionsWindow,
            Func<BrandSetWindow> brandSetWindow,
            Func<PriceSetWindow> priceSetWindow,
            Func<HelpDocmentWindow> helpDocmentWindow,
            Func<AboutMeWindow> aboutMeWindow,
            Func<ProductUpgradeWindow> productUpgradeWindow,
            Func<AuthDocumentWindow> authDocumentWindow,
            Func<AddProjectWindow> addProjectWindow,
            IProjectManageApplicationService projectManage,
            ProjectUIToDtoConvert projectUIToDto,
            ProjectDtoToUIConvert projectDtoToUI,
            ILog log,
            FilterWindowWindowViewModel filterWindowWindowViewModel,
            UILanguage language,
            DataQuery dataQuery,
            UnitConvert unitConvert)
        {
            _addProjectWindow = addProjectWindow;
            _projectManage = projectManage;
            _projectUIToDto = projectUIToDto;
            _projectDtoToUI = projectDtoToUI;
            _log = log;
            _filterWindowWindowViewModel = filterWindowWindowViewModel;
            _language = language;
            _dataQuery = dataQuery;
            _unitConvert = unitConvert;
            _loginWindow = loginWindow;
            _initSystemData = initSystemData;
            _unitConversionWindow = unitConversionWindow;
            _systemOptionsWindow = systemOptionsWindow;
            _brandSetWindow = brandSetWindow;
            _priceSetWindow = priceSetWindow;
            _helpDocmentWindow = helpDocmentWindow;
            _aboutMeWindow = aboutMeWindow;
            _productUpgradeWindow = productUpgradeWindow;
            _authDocumentWindow = authDocumentWindow;
        }

        /// <summary>
        /// 窗体加载完毕；还没有设置品牌时先设置品牌
        /// </summary>
        public ICommand WindowLoadedCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            // Set first, because the brand dialog below uses it as its owner.
            CurrentWindow = arg.Parameter as Window;
            // With no brand set yet, the brand window is forced open on first load.
            if (UICacheData.brandSetting == null)
            {
                await BrandSetAsync();
            }
        });

        /// <summary>
        /// 退出登录：清除用户信息，隐藏主窗体，回到登录窗体
        /// </summary>
        public ICommand LogOutCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            // The main window is hidden rather than closed, and a new login window is created.
            // This view model is a single instance, so its state, including CurrentWindow, is
            // kept.
            UIUserInfoData.Dispose();
            _loginWindow().Show();
            CurrentWindow.Hide();
        });

        #region 系统管理与帮助菜单

        /// <summary>
        /// 单位计算器
        /// </summary>
        public ICommand UnitCalculatorCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            // Tab 0 opens the unit calculator.
            ShowUnitConversion(0);
        });

        /// <summary>
        /// 系统选项
        /// </summary>
        public ICommand SystemOptionsCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            ShowDialog(_systemOptionsWindow());
        });

        /// <summary>
        /// 品牌设置
        /// </summary>
        public ICommand BrandSettingCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            await BrandSetAsync();
        });

        /// <summary>
        /// 价格设置
        /// </summary>
        public ICommand PriceSettingCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            ShowDialog(_priceSetWindow());
        });

        /// <summary>
        /// 工程单位设置（单位组）
        /// </summary>
        public ICommand EngiUnitsSettingCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            // Tab 1 opens the engineering unit group settings.
            ShowUnitConversion(1);
        });

        /// <summary>
        /// 帮助文档
        /// </summary>
        public ICommand HelpDocCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            ShowDialog(_helpDocmentWindow());
        });

        /// <summary>
        /// 关于软件
        /// </summary>
        public ICommand AboutCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            ShowDialog(_aboutMeWindow());
        });

        /// <summary>
        /// 软件更新
        /// </summary>
        public ICommand SoftwareUpdateCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            ShowDialog(_productUpgradeWindow());
        });

        /// <summary>
        /// 管理授权：加载新的授权文件
        /// </summary>
        public ICommand ManagementAuthorizationCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            ShowDialog(_authDocumentWindow());
        });

        /// <summary>
        /// 设置品牌；确定后按新品牌重新加载系列和机组
        /// </summary>
        private async Task BrandSetAsync()
        {
            BrandSetWindow window = _brandSetWindow();
            ShowDialog(window);
            // isSure is read after the dialog closes. Series and machine data are reloaded only
            // when the user confirmed, so cancelling leaves the loaded data as it was.
            if (((BrandSetWindowViewModel)window.DataContext).isSure)
            {
                await _initSystemData.InitLoadSeriesMachineAreaInfo();
            }
        }

        /// <summary>
        /// 单位窗体：0 单位计算器，1 工程单位设置
        /// </summary>
        private void ShowUnitConversion(int tabSelectIndex)
        {
            UnitConversionWindow window = _unitConversionWindow();
            ((UnitConversionWindowViewModel)window.DataContext).TabSelectIndex = tabSelectIndex;
            ShowDialog(window);
        }

        /// <summary>
        /// 以主窗体为所属窗体模态显示
        /// </summary>
        private void ShowDialog(Window window)
        {
            // Owner is set before ShowDialog, so the dialog is modal over and centred with the
            // main window.
            window.Owner = CurrentWindow;
            window.ShowDialog();
        }

        #endregion

        #region 工程与选型

        /// <summary>
        /// 工程文件类型
        /// </summary>
        private const string ProjectFileFilter = "Project (*.acps)|*.acps";

        private ProjectInfo _CurrentProject;

        /// <summary>
        /// 当前工程（没有打开工程时为空，显示开始页）
        /// </summary>
        public ProjectInfo CurrentProject
        {
            get { return _CurrentProject; }
            set { _CurrentProject = value; RaisePropertyChanged("CurrentProject"); }
        }

        /// <summary>
        /// 最近打开的工程
        /// </summary>
        public ObservableCollection<ProjectHistoryDto> OpenHistories { get; } = new ObservableCollection<ProjectHistoryDto>();

        /// <summary>
        /// 开始页加载：读最近打开的工程
        /// </summary>
        public ICommand RecentFilesLoadedCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            LoadOpenHistories();
        });

        private void LoadOpenHistories()
        {
            // Cleared first so reloading does not duplicate entries; the newest entries come
            // first, by OpenTime.
            OpenHistories.Clear();
            try
            {
                foreach (var history in _projectManage.GetOpenHistories().OrderByDescending(m => m.OpenTime))
                {
                    OpenHistories.Add(history);
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the list keeps whatever entries were added before
                // it.
                _log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// 新建工程：填写工程信息后建一个工程和它的第一个选型
        /// </summary>
        public ICommand NewProjectCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            AddProjectWindow window = _addProjectWindow();
            var viewModel = (AddProjectWindowViewModel)window.DataContext;
            bool sure = false;
            // The dialog reports confirmation through the callback. If it closes without calling
            // back, sure stays false and nothing is created.
            viewModel.Callback += isSure => sure = isSure;
            ShowDialog(window);
            if (!sure)
            {
                return;
            }
            // The project starts with the default unit group, which every selection created for it
            // then uses.
            var project = new ProjectInfo
            {
                ProjectName = viewModel.ProjectName,
                AreaName = viewModel.AreaListBoxSelectItem,
                SalesMan = viewModel.SalesMan,
                TechnicalSupport = viewModel.TechnicalSupport,
                Remark = viewModel.Remarks,
                EngineeringUnit = UIMachineData.DefSysUnitGroup
            };
            // Must be set before AddSelection, which adds to and selects in CurrentProject.
            CurrentProject = project;
            // NewSelection reads the count before the add, so the first selection is numbered 1.
            AddSelection(NewSelection(project));
        });

        /// <summary>
        /// 打开工程
        /// </summary>
        public ICommand OpenProjectCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            var dialog = new OpenFileDialog { Filter = ProjectFileFilter };
            // ShowDialog returns a nullable bool, and only true (OK) opens the file.
            if (dialog.ShowDialog(CurrentWindow) == true)
            {
                await OpenProjectAsync(dialog.FileName);
            }
        });

        /// <summary>
        /// 打开最近浏览的工程（命令参数为该记录）
        /// </summary>
        public ICommand OpenHistoryCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            // Any parameter that is not a history record is ignored.
            if (arg.Parameter is ProjectHistoryDto history)
            {
                await OpenProjectAsync(history.FileName);
            }
        });

        /// <summary>
        /// 保存工程（未保存过时另存）
        /// </summary>
        public ICommand SaveProjectCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            if (CurrentProject == null)
            {
                return;
            }
            // A project that has never been saved has no FilePath, so Save acts as Save As.
            if (string.IsNullOrEmpty(CurrentProject.FilePath))
            {
                await SaveProjectAsAsync();
                return;
            }
            await SaveProjectAsync(CurrentProject.FilePath);
        });

        /// <summary>
        /// 另存工程
        /// </summary>
        public ICommand SaveAsProjectCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            if (CurrentProject != null)
            {
                await SaveProjectAsAsync();
            }
        });

        /// <summary>
        /// 新建选型
        /// </summary>
        public ICommand NewSelectionCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            if (CurrentProject != null)
            {
                AddSelection(NewSelection(CurrentProject));
            }
        });

        /// <summary>
        /// 复制当前选型的条件为新选型
        /// </summary>
        public ICommand CopySelectionCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            var current = CurrentProject?.TabSelectItem;
            if (current == null)
            {
                return;
            }
            var copy = NewSelection(CurrentProject);
            // CloneTo copies the current selection's conditions into the new one.
            current.CloneTo(copy);
            // The count is taken before the copy is added. For example, copying "A" with 3
            // selections gives "A(4)".
            copy.ConditionalName = $"{current.ConditionalName}({CurrentProject.ConditionalSelectionSouce.Count + 1})";
            AddSelection(copy);
        });

        /// <summary>
        /// 删除当前选型（工程至少保留一个选型）
        /// </summary>
        public ICommand DeleteSelectionCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            var current = CurrentProject?.TabSelectItem;
            // A project always keeps at least one selection, so deleting the last one is ignored.
            if (current == null || CurrentProject.ConditionalSelectionSouce.Count <= 1)
            {
                return;
            }
            // The index is taken before removal, and the tab before it is selected. Removing index
            // 2 selects index 1, while removing index 0 selects the new index 0, the former second
            // tab.
            int index = CurrentProject.ConditionalSelectionSouce.IndexOf(current);
            CurrentProject.ConditionalSelectionSouce.Remove(current);
            CurrentProject.TabSelectItem = CurrentProject.ConditionalSelectionSouce[Math.Max(0, index - 1)];
        });

        /// <summary>
        /// 工程的新选型（按工程的地区和单位组）
        /// </summary>
        private ConditionalSelection NewSelection(ProjectInfo project)
        {
            // The selection gets its own copy of the project's descriptive fields.
            var selectionProject = new SelectionProjectInfo
            {
                ProjectName = project.ProjectName,
                AreaName = project.AreaName,
                SalesMan = project.SalesMan,
                TechnicalSupport = project.TechnicalSupport,
                Remark = project.Remark
            };
            // The number is the existing count plus one, so with 2 selections the new name ends in
            // 3. After a deletion the count drops, so a number can repeat.
            return new ConditionalSelection(_log, _filterWindowWindowViewModel, _language, _dataQuery, _unitConvert, project.EngineeringUnit, selectionProject)
            {
                ConditionalName = $"{MainFromResource.F_NewModelSelection}{project.ConditionalSelectionSouce.Count + 1}",
                CurrentWindow = CurrentWindow
            };
        }

        private void AddSelection(ConditionalSelection selection)
        {
            CurrentProject.ConditionalSelectionSouce.Add(selection);
            CurrentProject.TabSelectItem = selection;
        }

        /// <summary>
        /// 打开工程文件：还原各选型的条件、结果列表与详细信息，记入最近浏览
        /// </summary>
        private async Task OpenProjectAsync(string fileName)
        {
            try
            {
                ProjectDto dto = await _projectManage.OpenProjectFileAsync(new OpenProjectFileDto { FileName = fileName });
                ProjectInfo project = _projectDtoToUI.ConvertData(dto);
                project.FilePath = fileName;
                foreach (var selection in project.ConditionalSelectionSouce)
                {
                    selection.CurrentWindow = CurrentWindow;
                    // The saved tab is remembered, then reset to 0 (conditions). It is raised to 1
                    // when saved results exist, and to 2 only when the saved tab was 2 and the
                    // details load.
                    int tab = selection.TabItemSelectIndex;
                    selection.TabItemSelectIndex = 0;
                    // Non-empty machine or parallel lists mean the file holds results, so the
                    // result list is rebuilt from them.
                    if (selection.MachineParametersInfoList.Count > 0 || selection.ParallelConnectionList.Count > 0)
                    {
                        selection.LoadSelectionListData();
                        selection.TabItemSelectIndex = 1;
                        // The && short-circuits, so details are loaded only for a selection saved
                        // on the details tab. A failed load leaves it on the result list.
                        if (tab == 2 && await selection.LoadDetailsViewDataAsync(true))
                        {
                            selection.ViewResultsVisibility = Visibility.Visible;
                            selection.TabItemSelectIndex = 2;
                        }
                    }
                }
                // Assigned only after every selection is restored, so the UI never shows a
                // half-restored project.
                CurrentProject = project;
                if (project.ConditionalSelectionSouce.Count > 0)
                {
                    // The saved index is clamped into range. With 3 selections, 5 becomes 2 and -1
                    // becomes 0.
                    project.TabSelectItem = project.ConditionalSelectionSouce[Math.Min(Math.Max(0, project.TabItemSelectIndex), project.ConditionalSelectionSouce.Count - 1)];
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message, ex);
                // The exception message is used as a language key, so a known key shows translated
                // and anything else shows as is.
                ShowMsg.MessageTipInfo(_language.GetLangText(ex.Message), CurrentWindow);
            }
        }

        private async Task SaveProjectAsAsync()
        {
            // The project name is the suggested file name.
            var dialog = new SaveFileDialog { Filter = ProjectFileFilter, FileName = CurrentProject.ProjectName };
            if (dialog.ShowDialog(CurrentWindow) == true)
            {
                await SaveProjectAsync(dialog.FileName);
            }
        }

        /// <summary>
        /// 保存工程文件，记入最近浏览
        /// </summary>
        private async Task SaveProjectAsync(string fileName)
        {
            try
            {
                CurrentProject.FilePath = fileName;
                if (CurrentProject.TabSelectItem != null)
                {
                    // The open tab's position is stored, and opening the file selects it again.
                    CurrentProject.TabItemSelectIndex = CurrentProject.ConditionalSelectionSouce.IndexOf(CurrentProject.TabSelectItem);
                }
                ProjectDto dto = _projectUIToDto.ConvertData(CurrentProject);
                await _projectManage.SaveProjectFileAsync(new SaveProjectDto { FileName = fileName, Project = dto });
                foreach (var selection in CurrentProject.ConditionalSelectionSouce)
                {
                    // The selections are marked only after the service call returns. A failure
                    // jumps to the catch and leaves them unmarked.
                    selection.IsSaveChange = true;
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message, ex);
                ShowMsg.MessageTipInfo(_language.GetLangText(ex.Message), CurrentWindow);
            }
        }

        #endregion
    }
}
