/*
 * Holds the captions for the program's buttons, plus a few other labels, as static strings that
 * each start with a default value, so any code can read or replace them without an instance. Each
 * setter stores the new text and then calls RegisterPropertyChanged with the property's own name,
 * which fires the static StaticPropertyChanged event so subscribers can refresh.
 * F_MainNewProjectButtion has no storage of its own and is computed from F_NewProjectButtion, so
 * the latter's setter announces both names. Replacing all captions means assigning each property
 * in turn, and each assignment raises one notification.
 */
using System;

namespace AirCooledProductSelectSystem.Models.Internationalization
{
    public class ButtonFromResource
    {
        /// <summary>
        /// A static event is used because there is no instance to implement a per-object
        /// notification. Subscribers receive null as the sender and must use the PropertyName in
        /// the event args to tell which caption changed. The event is null until something
        /// subscribes.
        /// </summary>
        public static event EventHandler<System.ComponentModel.PropertyChangedEventArgs> StaticPropertyChanged;

        /// <summary>
        /// Raises StaticPropertyChanged for the given name. The name is passed on unchecked, so it
        /// must be spelled exactly like the property, including the Buttion spelling many members
        /// use. Otherwise subscribers that match on the name will not refresh.
        /// </summary>
        public static void RegisterPropertyChanged(string PropertyName)
        {
            // The null-conditional call makes this a no-op when nothing has subscribed. Handlers
            // run synchronously on whichever thread performs the assignment, before the setter
            // returns.
            StaticPropertyChanged?.Invoke(null, new System.ComponentModel.PropertyChangedEventArgs(PropertyName));
        }
        /// <summary>
        /// Each caption uses this pair: a private static backing field initialized with the default
        /// text, and a public static property over it. Readers get the default until something
        /// assigns a new value.
        /// </summary>
        private static string _F_QuitButton = "退出";
        public static string F_QuitButton
        {
            get
            {
                return _F_QuitButton;
            }
            // Setters do not compare the new value with the current one, so assigning the same
            // text again still raises an event.
            set
            {
                // The value is stored before the notification is raised, so a handler that reads
                // F_QuitButton in response sees the new text. Swapping these two lines would hand
                // it the old one.
                _F_QuitButton = value;
                RegisterPropertyChanged("F_QuitButton");
            }
        }

        /// <summary>
        /// The fields are static, so a value assigned anywhere in the program is seen by every
        /// reader from then on. The defaults apply from the class's first use.
        /// </summary>
        private static string _F_LoginButton = "登录";
        /// <summary>
        /// Getters return the field as it is, so assigning null here makes the property return
        /// null. F_ModelSelectionButton is the one getter that maps a null field to an empty
        /// string.
        /// </summary>
        public static string F_LoginButton
        {
            get
            {
                return _F_LoginButton;
            }
            set
            {
                _F_LoginButton = value;
                // This literal is the only link between the setter and the property name. If the
                // property is renamed without editing this string, subscribers filtering on the
                // new name never hear about changes.
                RegisterPropertyChanged("F_LoginButton");
            }
        }


        private static string _F_SureButton = "确定";
        public static string F_SureButton
        {
            get
            {
                return _F_SureButton;
            }
            set
            {
                _F_SureButton = value;
                RegisterPropertyChanged("F_SureButton");
            }

        }


        /// <summary>
        /// Blank lines and field placement vary between members, but every caption from here on has
        /// the same field, getter and notifying-setter shape unless a comment says otherwise.
        /// </summary>
        private static string _F_BrowseButton = "浏览";

        public static string F_BrowseButton
        {
            get
            {
                return _F_BrowseButton;
            }
            set
            {
                _F_BrowseButton = value;
                RegisterPropertyChanged("F_BrowseButton");
            }
        }


        private static string _F_CancelButton = "取消";

        public static string F_CancelButton
        {
            get
            {
                return _F_CancelButton;
            }
            set
            {
                _F_CancelButton = value;
                RegisterPropertyChanged("F_CancelButton");
            }
        }


        private static string _F_EngineeringManagementButton = "工程管理";

        public static string F_EngineeringManagementButton
        {
            get
            {
                return _F_EngineeringManagementButton;
            }
            set
            {
                _F_EngineeringManagementButton = value;
                RegisterPropertyChanged("F_EngineeringManagementButton");
            }
        }


        /// <summary>
        /// F_SaveProjectButton and F_SaveAsProjectButton are separate captions. Assigning one
        /// raises a notification only for its own name, so both must be assigned to change both.
        /// </summary>
        private static string _F_SaveProjectButton = "保存工程";

        public static string F_SaveProjectButton
        {
            get
            {
                return _F_SaveProjectButton;
            }
            set
            {
                _F_SaveProjectButton = value;
                RegisterPropertyChanged("F_SaveProjectButton");
            }
        }


        private static string _F_SaveAsProjectButton = "另存工程";

        public static string F_SaveAsProjectButton
        {
            get
            {
                return _F_SaveAsProjectButton;
            }
            set
            {
                _F_SaveAsProjectButton = value;
                RegisterPropertyChanged("F_SaveAsProjectButton");
            }
        }


        private static string _F_OpenProjectButtion = "打开工程";

        public static string F_OpenProjectButtion
        {
            get
            {
                return _F_OpenProjectButtion;
            }
            set
            {
                _F_OpenProjectButtion = value;
                RegisterPropertyChanged("F_OpenProjectButtion");
            }
        }


        /// <summary>
        /// This field also feeds F_MainNewProjectButtion, making it the single source for both the
        /// plain and the prefixed new-project caption.
        /// </summary>
        private static string _F_NewProjectButtion = "新建工程";

        public static string F_NewProjectButtion
        {
            get
            {
                return _F_NewProjectButtion;
            }
            set
            {
                _F_NewProjectButtion = value;
                // Two notifications are needed because F_MainNewProjectButtion is derived from
                // this property and its setter does nothing. Without the second call, anything
                // showing the prefixed caption would keep the old text after this caption changes.
                RegisterPropertyChanged("F_NewProjectButtion");
                RegisterPropertyChanged("F_MainNewProjectButtion");
            }
        }

        /// <summary>
        /// A computed caption with no backing field, which prepends a plus sign to
        /// F_NewProjectButtion. With the default text the result is "+新建工程". After "New project" is
        /// assigned to F_NewProjectButtion, it returns "+New project". It never returns null,
        /// because "+" concatenated with null gives "+".
        /// </summary>
        public static string F_MainNewProjectButtion
        {
            get
            {
                return "+" + F_NewProjectButtion;
            }
            // The setter body is empty, so assignments are accepted and discarded. To change this
            // caption, assign F_NewProjectButtion instead.
            set
            {
            }
        }

        private static string _F_UnitCalculatorButtion = "单位计算器";

        public static string F_UnitCalculatorButtion
        {
            get
            {
                return _F_UnitCalculatorButtion;
            }
            set
            {
                _F_UnitCalculatorButtion = value;
                RegisterPropertyChanged("F_UnitCalculatorButtion");
            }
        }


        private static string _F_SelectionManagementButtion = "选型管理";

        public static string F_SelectionManagementButtion
        {
            get
            {
                return _F_SelectionManagementButtion;
            }
            set
            {
                _F_SelectionManagementButtion = value;
                RegisterPropertyChanged("F_SelectionManagementButtion");
            }
        }


        private static string _F_NewSelectionButtion = "新建选型";

        public static string F_NewSelectionButtion
        {
            get
            {
                return _F_NewSelectionButtion;
            }
            set
            {
                _F_NewSelectionButtion = value;
                RegisterPropertyChanged("F_NewSelectionButtion");
            }
        }


        private static string _F_CopySelectionButtion = "复制选型";

        public static string F_CopySelectionButtion
        {
            get
            {
                return _F_CopySelectionButtion;
            }
            set
            {
                _F_CopySelectionButtion = value;
                RegisterPropertyChanged("F_CopySelectionButtion");
            }
        }


        private static string _F_DeleteSelectionButtion = "删除选型";

        public static string F_DeleteSelectionButtion
        {
            get
            {
                return _F_DeleteSelectionButtion;
            }
            set
            {
                _F_DeleteSelectionButtion = value;
                RegisterPropertyChanged("F_DeleteSelectionButtion");
            }
        }


        private static string _F_SystemManagementButtion = "系统管理";

        public static string F_SystemManagementButtion
        {
            get
            {
                return _F_SystemManagementButtion;
            }
            set
            {
                _F_SystemManagementButtion = value;
                RegisterPropertyChanged("F_SystemManagementButtion");
            }
        }


        private static string _F_SystemOptionsButtion = "系统选项";

        public static string F_SystemOptionsButtion
        {
            get
            {
                return _F_SystemOptionsButtion;
            }
            set
            {
                _F_SystemOptionsButtion = value;
                RegisterPropertyChanged("F_SystemOptionsButtion");
            }
        }


        private static string _F_BrandSettingButtion = "品牌设置";

        public static string F_BrandSettingButtion
        {
            get
            {
                return _F_BrandSettingButtion;
            }
            set
            {
                _F_BrandSettingButtion = value;
                RegisterPropertyChanged("F_BrandSettingButtion");
            }
        }


        private static string _F_PriceSettingButtion = "价格设置";

        public static string F_PriceSettingButtion
        {
            get
            {
                return _F_PriceSettingButtion;
            }
            set
            {
                _F_PriceSettingButtion = value;
                RegisterPropertyChanged("F_PriceSettingButtion");
            }
        }


        /// <summary>
        /// Backing-field names are the property name with a leading underscore, but the notified
        /// string is always the property name, never the field name.
        /// </summary>
        private static string _F_EngiUnitsSettingButtion = "工程单位设置";

        public static string F_EngiUnitsSettingButtion
        {
            get
            {
                return _F_EngiUnitsSettingButtion;
            }
            set
            {
                _F_EngiUnitsSettingButtion = value;
                RegisterPropertyChanged("F_EngiUnitsSettingButtion");
            }
        }


        private static string _F_HelpButtion = "帮助";

        public static string F_HelpButtion
        {
            get
            {
                return _F_HelpButtion;
            }
            set
            {
                _F_HelpButtion = value;
                RegisterPropertyChanged("F_HelpButtion");
            }
        }


        private static string _F_AboutButtion = "关于软件";

        public static string F_AboutButtion
        {
            get
            {
                return _F_AboutButtion;
            }
            set
            {
                _F_AboutButtion = value;
                RegisterPropertyChanged("F_AboutButtion");
            }
        }


        private static string _F_SoftwareUpdateButtion = "软件更新";

        public static string F_SoftwareUpdateButtion
        {
            get
            {
                return _F_SoftwareUpdateButtion;
            }
            set
            {
                _F_SoftwareUpdateButtion = value;
                RegisterPropertyChanged("F_SoftwareUpdateButtion");
            }
        }


        /// <summary>
        /// Nothing in the class limits which captions may be changed or when. Any caller can assign
        /// any public setter at any time, and every assignment triggers a synchronous handler call.
        /// </summary>
        private static string _F_ManagementAuthorizationButtion = "管理授权";

        public static string F_ManagementAuthorizationButtion
        {
            get
            {
                return _F_ManagementAuthorizationButtion;
            }
            set
            {
                _F_ManagementAuthorizationButtion = value;
                RegisterPropertyChanged("F_ManagementAuthorizationButtion");
            }
        }


        private static string _F_HelpDocButtion = "帮助文档";

        public static string F_HelpDocButtion
        {
            get
            {
                return _F_HelpDocButtion;
            }
            set
            {
                _F_HelpDocButtion = value;
                RegisterPropertyChanged("F_HelpDocButtion");
            }
        }


        private static string _F_LogOutButtion = "退出登录";

        public static string F_LogOutButtion
        {
            get
            {
                return _F_LogOutButtion;
            }
            set
            {
                _F_LogOutButtion = value;
                RegisterPropertyChanged("F_LogOutButtion");
            }
        }

        private static string _F_OpenExistingFileButtion = "打开现有工程";

        public static string F_OpenExistingFileButtion
        {
            get
            {
                return _F_OpenExistingFileButtion;
            }
            set
            {
                _F_OpenExistingFileButtion = value;
                RegisterPropertyChanged("F_OpenExistingFileButtion");
            }
        }


        private static string _F_TipISeeButtion = "知道了";

        public static string F_TipISeeButtion
        {
            get
            {
                return _F_TipISeeButtion;
            }
            set
            {
                _F_TipISeeButtion = value;
                RegisterPropertyChanged("F_TipISeeButtion");
            }
        }


        private static string _F_PreviousPageButtion = "上一页";

        public static string F_PreviousPageButtion
        {
            get
            {
                return _F_PreviousPageButtion;
            }
            set
            {
                _F_PreviousPageButtion = value;
                RegisterPropertyChanged("F_PreviousPageButtion");
            }
        }


        private static string _F_NextPageButtion = "下一页";

        public static string F_NextPageButtion
        {
            get
            {
                return _F_NextPageButtion;
            }
            set
            {
                _F_NextPageButtion = value;
                RegisterPropertyChanged("F_NextPageButtion");
            }
        }


        /// <summary>
        /// F_Total and F_records carry no Button in their names but are stored and announced
        /// exactly like the captions. The class never combines them with a count or with each
        /// other, so any joining happens in the caller.
        /// </summary>
        private static string _F_Total = "共";

        public static string F_Total
        {
            get
            {
                return _F_Total;
            }
            set
            {
                _F_Total = value;
                RegisterPropertyChanged("F_Total");
            }
        }


        private static string _F_records = "条记录";

        public static string F_records
        {
            get
            {
                return _F_records;
            }
            set
            {
                _F_records = value;
                RegisterPropertyChanged("F_records");
            }
        }


        /// <summary>
        /// F_NextStepButton and F_PreviousStepButton are distinct from F_NextPageButtion and
        /// F_PreviousPageButtion. Each has its own default and its own notification name.
        /// </summary>
        private static string _F_NextStepButton = "下一步";

        public static string F_NextStepButton
        {
            get
            {
                return _F_NextStepButton;
            }
            set
            {
                _F_NextStepButton = value;
                RegisterPropertyChanged("F_NextStepButton");
            }
        }


        private static string _F_PreviousStepButton = "上一步";

        public static string F_PreviousStepButton
        {
            get
            {
                return _F_PreviousStepButton;
            }
            set
            {
                _F_PreviousStepButton = value;
                RegisterPropertyChanged("F_PreviousStepButton");
            }
        }


        private static string _F_ModelSelectionButton = "选型";

        public static string F_ModelSelectionButton
        {
            get
            {
                // Unlike the other getters, this one maps a null field to an empty string. After
                // F_ModelSelectionButton = null, readers get "" while the setter still raises its
                // notification.
                return _F_ModelSelectionButton == null ? "" : _F_ModelSelectionButton;
            }
            set
            {
                _F_ModelSelectionButton = value;
                RegisterPropertyChanged("F_ModelSelectionButton");
            }
        }


        private static string _F_DetailsButtion = "查看详情";

        public static string F_DetailsButtion
        {
            get
            {
                return _F_DetailsButtion;
            }
            set
            {
                _F_DetailsButtion = value;
                RegisterPropertyChanged("F_DetailsButtion");
            }
        }


        private static string _F_CalculateButtion = "计算";

        public static string F_CalculateButtion
        {
            get
            {
                return _F_CalculateButtion;
            }
            set
            {
                _F_CalculateButtion = value;
                RegisterPropertyChanged("F_CalculateButtion");
            }
        }


        private static string _F_SaveButton = "保存";

        public static string F_SaveButton
        {
            get
            {
                return _F_SaveButton;
            }
            set
            {
                _F_SaveButton = value;
                RegisterPropertyChanged("F_SaveButton");
            }
        }


        private static string _F_DeleteButtion = "删除";

        public static string F_DeleteButtion
        {
            get
            {
                return _F_DeleteButtion;
            }
            set
            {
                _F_DeleteButtion = value;
                RegisterPropertyChanged("F_DeleteButtion");
            }
        }


        /// <summary>
        /// F_SelectAllButton and F_UnselectAllButton are plain independent captions. Nothing keeps
        /// them consistent with each other.
        /// </summary>
        private static string _F_SelectAllButton = "全部选择";

        public static string F_SelectAllButton
        {
            get
            {
                return _F_SelectAllButton;
            }
            set
            {
                _F_SelectAllButton = value;
                RegisterPropertyChanged("F_SelectAllButton");
            }
        }


        private static string _F_UnselectAllButton = "全不选择";

        public static string F_UnselectAllButton
        {
            get
            {
                return _F_UnselectAllButton;
            }
            set
            {
                _F_UnselectAllButton = value;
                RegisterPropertyChanged("F_UnselectAllButton");
            }
        }


        private static string _F_SaveSettingsButton = "保存设置";

        public static string F_SaveSettingsButton
        {
            get
            {
                return _F_SaveSettingsButton;
            }
            set
            {
                _F_SaveSettingsButton = value;
                RegisterPropertyChanged("F_SaveSettingsButton");
            }
        }


        private static string _F_BuildReportButton = "生成报告";

        public static string F_BuildReportButton
        {
            get
            {
                return _F_BuildReportButton;
            }
            set
            {
                _F_BuildReportButton = value;
                RegisterPropertyChanged("F_BuildReportButton");
            }
        }


        /// <summary>
        /// The group captions F_AddGroupButtion, F_EditGroupButtion, F_DeleteGroupButtion and
        /// F_DefaultGroupButtion share only their naming, and each notifies only its own name.
        /// </summary>
        private static string _F_AddGroupButtion = "新建组";

        public static string F_AddGroupButtion
        {
            get
            {
                return _F_AddGroupButtion;
            }
            set
            {
                _F_AddGroupButtion = value;
                RegisterPropertyChanged("F_AddGroupButtion");
            }
        }


        private static string _F_EditGroupButtion = "编辑";

        public static string F_EditGroupButtion
        {
            get
            {
                return _F_EditGroupButtion;
            }
            set
            {
                _F_EditGroupButtion = value;
                RegisterPropertyChanged("F_EditGroupButtion");
            }
        }


        private static string _F_DeleteGroupButtion = "删除当前组";

        public static string F_DeleteGroupButtion
        {
            get
            {
                return _F_DeleteGroupButtion;
            }
            set
            {
                _F_DeleteGroupButtion = value;
                RegisterPropertyChanged("F_DeleteGroupButtion");
            }
        }


        private static string _F_DefaultGroupButtion = "恢复默认组";

        public static string F_DefaultGroupButtion
        {
            get
            {
                return _F_DefaultGroupButtion;
            }
            set
            {
                _F_DefaultGroupButtion = value;
                RegisterPropertyChanged("F_DefaultGroupButtion");
            }
        }


        private static string _F_ImportButton = "导入";

        public static string F_ImportButton
        {
            get
            {
                return _F_ImportButton;
            }
            set
            {
                _F_ImportButton = value;
                RegisterPropertyChanged("F_ImportButton");
            }
        }


        private static string _F_ExportButton = "导出";

        public static string F_ExportButton
        {
            get
            {
                return _F_ExportButton;
            }
            set
            {
                _F_ExportButton = value;
                RegisterPropertyChanged("F_ExportButton");
            }
        }


        /// <summary>
        /// The property is spelled F_SerchButton and the notified string matches it, so a
        /// subscriber filtering on the name must use this exact spelling.
        /// </summary>
        private static string _F_SerchButton = "查询";

        public static string F_SerchButton
        {
            get
            {
                return _F_SerchButton;
            }
            set
            {
                _F_SerchButton = value;
                RegisterPropertyChanged("F_SerchButton");
            }
        }


        private static string _F_SettingsButtion = "设置";

        public static string F_SettingsButtion
        {
            get
            {
                return _F_SettingsButtion;
            }
            set
            {
                _F_SettingsButtion = value;
                RegisterPropertyChanged("F_SettingsButtion");
            }
        }

        private static string _F_CopyButtion = "复制";

        public static string F_CopyButtion
        {
            get
            {
                return _F_CopyButtion;
            }
            set
            {
                _F_CopyButtion = value;
                RegisterPropertyChanged("F_CopyButtion");
            }
        }

        /// <summary>
        /// To add a caption, add a static backing field with its default, a getter, and a setter
        /// that stores the value first and then calls RegisterPropertyChanged with the exact new
        /// property name.
        /// </summary>
        private static string _F_Submodule1 = "子模块1";

        public static string F_Submodule1
        {
            get
            {
                return _F_Submodule1;
            }
            set
            {
                _F_Submodule1 = value;
                RegisterPropertyChanged("F_Submodule1");
            }
        }

        private static string _F_Submodule2 = "子模块2";

        public static string F_Submodule2
        {
            get
            {
                return _F_Submodule2;
            }
            set
            {
                _F_Submodule2 = value;
                RegisterPropertyChanged("F_Submodule2");
            }
        }
    }
}
