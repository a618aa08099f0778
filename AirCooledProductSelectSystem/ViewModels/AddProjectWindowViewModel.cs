/*
 * Backs the new-project dialog: it holds the project fields bound by the window, fills the area
 * list and default texts when the window loads, and checks the fields when the user confirms.
 * WindowLoadedCommand must run first, because it stores the Window that both buttons close and
 * that messages are shown over. Neither button returns data; each closes the window and then
 * raises Callback, passing true only when every check has passed, so the subscriber reads
 * ProjectName, AreaListBoxSelectItem and the other properties from this instance afterwards. Each
 * command property builds a new DelegateCommand on every read, so all state lives in the fields.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using ALRITRA.ValueObjects;
using Microsoft.Practices.Prism.Commands;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

namespace AirCooledProductSelectSystem.ViewModels
{
    /// <summary>
    /// 创建新项目视图模型
    /// </summary>
    public class AddProjectWindowViewModel : NotificationObject
    {
        /// <summary>
        /// Looks up localized text by key for the default field values, the area captions and every
        /// validation message.
        /// </summary>
        private readonly UILanguage _language;

        //窗体
        private Window CurrentWindow = null;
        //创建类型
        private bool _IsCreateNew;
        /// <summary>
        /// Each validation tip starts collapsed; only the project name and area tips are changed by
        /// BtnSureCommand, so the salesman and technical support tips stay collapsed in the code
        /// shown here.
        /// </summary>
        private Visibility _ProjectNameTipVisibility = Visibility.Collapsed;
        private Visibility _AreaTipVisibility = Visibility.Collapsed;
        private Visibility _SalesManTipVisibility = Visibility.Collapsed;
        private Visibility _TechnicalSupportTipVisibility = Visibility.Collapsed;
        private KeyValues<string> _AreaListBoxSelectItem;
        private string _Remarks;

        public AddProjectWindowViewModel(UILanguage language)
        {
            _language = language;
        }

        /// <summary>
        /// Signature of Callback: the argument is true after a confirmed, valid dialog and false
        /// after cancel.
        /// </summary>
        public delegate void CallbackFunction(bool IsCreateNew);

        /// <summary>
        /// Raised after the window has closed; with no subscriber the ?. call skips it.
        /// </summary>
        public event CallbackFunction Callback;

        public bool IsCreateNew
        {
            get { return _IsCreateNew; }
            set
            {
                _IsCreateNew = value;
                RaisePropertyChanged("IsCreateNew");
            }
        }

        /// <summary>
        /// 工程名称验证提示
        /// </summary>
        public Visibility ProjectNameTipVisibility
        {
            get { return _ProjectNameTipVisibility; }
            set
            {
                _ProjectNameTipVisibility = value;
                RaisePropertyChanged("ProjectNameTipVisibility");
            }
        }

        /// <summary>
        /// 区域指标验证提示
        /// </summary>
        public Visibility AreaTipVisibility
        {
            get { return _AreaTipVisibility; }
            set
            {
                _AreaTipVisibility = value;
                RaisePropertyChanged("AreaTipVisibility");
            }
        }

        /// <summary>
        /// 销售人员验证提示
        /// </summary>
        public Visibility SalesManTipVisibility
        {
            get { return _SalesManTipVisibility; }
            set
            {
                _SalesManTipVisibility = value;
                RaisePropertyChanged("SalesManTipVisibility");
            }
        }

        /// <summary>
        /// 技术支持验证提示
        /// </summary>
        public Visibility TechnicalSupportTipVisibility
        {
            get { return _TechnicalSupportTipVisibility; }
            set
            {
                _TechnicalSupportTipVisibility = value;
                RaisePropertyChanged("TechnicalSupportTipVisibility");
            }
        }

        private string _F_AddProjectTitle = "新建工程";
        /// <summary>
        /// 新建工程 Title
        /// </summary>
        public string F_AddProjectTitle
        {
            get { return _F_AddProjectTitle; }
            set
            {
                _F_AddProjectTitle = value;
                RaisePropertyChanged("F_AddProjectTitle");
            }
        }

        /// <summary>
        /// Placeholder until InitValueLang replaces it with the localized C_NewProject text on
        /// load, so a value assigned before the window loads is overwritten.
        /// </summary>
        private string _ProjectName = "New Project";
        /// <summary>
        /// 工程名称
        /// </summary>
        public string ProjectName
        {
            get { return _ProjectName; }
            set
            {
                _ProjectName = value;
                RaisePropertyChanged("ProjectName");
            }
        }

        private ObservableCollection<KeyValues<string>> _AreaListBoxSource = new ObservableCollection<KeyValues<string>>();
        /// <summary>
        /// 区域指标
        /// </summary>
        public ObservableCollection<KeyValues<string>> AreaListBoxSource
        {
            get { return _AreaListBoxSource; }
            set
            {
                _AreaListBoxSource = value;
                RaisePropertyChanged("AreaListBoxSource");
            }
        }

        /// <summary>
        /// Null until the window loads with at least one area; BtnSureCommand refuses to confirm
        /// while it is null.
        /// </summary>
        public KeyValues<string> AreaListBoxSelectItem
        {
            get { return _AreaListBoxSelectItem; }
            set
            {
                _AreaListBoxSelectItem = value;
                RaisePropertyChanged("AreaListBoxSelectItem");
            }
        }

        private string _SalesMan = "Saler";
        /// <summary>
        /// 销售人员(如果隐藏则取消此绑定)
        /// </summary>
        public string SalesMan
        {
            get { return _SalesMan; }
            set
            {
                _SalesMan = value;
                RaisePropertyChanged("SalesMan");
            }
        }

        private string _TechnicalSupport = "Supporter";
        /// <summary>
        /// 技术支持(如果隐藏则取消此绑定)
        /// </summary>
        public string TechnicalSupport
        {
            get { return _TechnicalSupport; }
            set
            {
                _TechnicalSupport = value;
                RaisePropertyChanged("TechnicalSupport");
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks
        {
            get { return _Remarks; }
            set
            {
                _Remarks = value;
                RaisePropertyChanged("Remarks");
            }
        }

        /// <summary>
        /// 初始化默认文字内容
        /// </summary>
        public void InitValueLang()
        {
            // Overwrites all three defaults whatever they hold, which is why it is called from
            // WindowLoadedCommand before the user can edit anything.
            ProjectName = _language.GetLangText("C_NewProject");
            SalesMan = _language.GetLangText("C_NewProjectSaler");
            TechnicalSupport = _language.GetLangText("C_NewProjectSupporter");
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        public ICommand WindowLoadedCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            // Clearing first keeps a repeated load from duplicating areas; each item keeps the
            // area Name as Key and shows the localized text looked up with that same name.
            AreaListBoxSource.Clear();
            foreach (var item in UICacheData.areas)
            {
                AreaListBoxSource.Add(new ALRITRA.ValueObjects.KeyValues<string>()
                {
                    Key = item.Name,
                    Text = _language.GetLangText(item.Name)
                });
            }
            // The first area becomes the default choice; if the cache holds no areas the selection
            // is left as it was, which is null on a fresh instance, and confirming then shows the
            // area message.
            if (AreaListBoxSource.Count > 0)
            {
                AreaListBoxSelectItem = AreaListBoxSource[0];
            }
            InitValueLang();
            // A parameter that is not a Window leaves CurrentWindow null.
            CurrentWindow = arg.Parameter as Window;
        });

        /// <summary>
        /// 取消命令
        /// </summary>
        public ICommand BtnCanCelCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            
            // The window closes before Callback runs, so the subscriber sees the dialog already
            // shut.
            CurrentWindow.Close();
            Callback?.Invoke(false);
        });

        /// <summary>
        /// 确定命令
        /// </summary>
        public ICommand BtnSureCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            // Checks run in a fixed order and stop at the first failure, leaving the window open:
            // name not blank, name at most 80 characters, an area chosen, then salesman and
            // technical support at most 40 and remarks at most 200, where null passes those three
            // length checks. Example: an 81-character name hides the name tip, shows the length
            // message and returns.
            if (string.IsNullOrWhiteSpace(ProjectName))
            {
                ShowMsg.MessageTipInfo(_language.GetLangText("C_ProjectNameCantBeEmpty"), CurrentWindow);
                ProjectNameTipVisibility = Visibility.Visible;
                return;
            }
            // Hides a tip left visible by an earlier blank-name attempt once the name is filled
            // in.
            ProjectNameTipVisibility = Visibility.Collapsed;

            if(ProjectName.Length > 80)
            {
                ShowMsg.MessageTipInfo(_language.GetLangText("C_ProjectNameMust20characters"), CurrentWindow);
                return;
            }

            if (AreaListBoxSelectItem==null)
            {
                ShowMsg.MessageTipInfo(_language.GetLangText("C_AreaCantBeEmpty"), CurrentWindow);
                AreaTipVisibility = Visibility.Visible;
                return;
            }
            AreaTipVisibility = Visibility.Collapsed;
            if(SalesMan!=null &&SalesMan.Length > 40)
            {
                ShowMsg.MessageTipInfo(_language.GetLangText("C_SellerNameMust7characters"), CurrentWindow);
                return;
            }
            if(TechnicalSupport != null && TechnicalSupport.Length>40)
            {
                ShowMsg.MessageTipInfo(_language.GetLangText("C_SupporterNameMust7characters"), CurrentWindow);
                return;
            }
            if (Remarks!=null && Remarks.Length > 200)
            {
                ShowMsg.MessageTipInfo(_language.GetLangText("C_RemarkNameMust7characters"), CurrentWindow);
                return;
            }

            // All checks passed, so the dialog closes and Callback receives true.
            CurrentWindow.Close();
            Callback?.Invoke(true);
        });
    }
}
