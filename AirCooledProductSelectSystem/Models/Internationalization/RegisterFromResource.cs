/*
 * Supplies the text for the registration and license-upload screens as static string properties,
 * each seeded with a Chinese default so the screen reads sensibly before any other language is
 * loaded. Switching language means assigning new text to a property. The setter overwrites the
 * backing field and then calls RegisterPropertyChanged with that property's name, which raises the
 * static StaticPropertyChanged event that WPF bindings on static properties listen to. All state
 * is static and shared by every view that binds here, and a property keeps its text until it is
 * set again.
 */
using System;
using System.ComponentModel;

namespace AirCooledProductSelectSystem.Models.Internationalization
{
    public class RegisterFromResource
    {
        // 该事件将会向界面发出属性发生更改的通知
        public static event EventHandler<PropertyChangedEventArgs> StaticPropertyChanged;

        // 该方法调用时将会通知界面触发数据^_^
        public static void RegisterPropertyChanged(string PropertyName)
        {
            // Property setters call this after storing their value, and other code may call it
            // with a property name so bindings re-read that one property. The sender is null
            // because nothing here is an instance, and with no subscribers the ?. makes it a
            // no-op.
            StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(PropertyName));
        }

        /// <summary>
        /// 欢迎注册
        /// </summary>
        private static string _F_WelcomeToRegiste = "欢迎注册";
        /// <summary>
        /// No setter in this class compares the old and new text, so assigning the same string
        /// again still raises a notification and bindings refresh.
        /// </summary>
        public static string F_WelcomeToRegiste
        {
            get => _F_WelcomeToRegiste;
            set
            {
                _F_WelcomeToRegiste = value;
                RegisterPropertyChanged(nameof(F_WelcomeToRegiste));
            }
        }
        /// <summary>
        /// 已有账号？
        /// </summary>
        private static string _F_ExistingAccount = "已有账号？";
        /// <summary>
        /// Returned as stored; the full-width question mark is part of the default text, not
        /// something the getter adds.
        /// </summary>
        public static string F_ExistingAccount
        {
            get => _F_ExistingAccount;
            set
            {
                _F_ExistingAccount = value;
                RegisterPropertyChanged(nameof(F_ExistingAccount));
            }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        private static string _F_UserName = "用户名";
        public static string F_UserName
        {
            get => _F_UserName;
            set
            {
                _F_UserName = value;
                RegisterPropertyChanged(nameof(F_UserName));
            }
        }
        /// <summary>
        /// 请输入用户名
        /// </summary>
        private static string _F_UserNameWatermark = "请输入用户名";
        /// <summary>
        /// Most field labels have a ...Watermark partner holding their placeholder hint, and both
        /// are returned exactly as stored, so a null assignment reads back as null.
        /// </summary>
        public static string F_UserNameWatermark
        {
            get => _F_UserNameWatermark;
            set
            {
                _F_UserNameWatermark = value;
                RegisterPropertyChanged(nameof(F_UserNameWatermark));
            }
        }
        /// <summary>
        /// 密码
        /// </summary>
        private static string _F_Password = "密码";
        public static string F_Password
        {
            get => _F_Password;
            set
            {
                _F_Password = value;
                RegisterPropertyChanged(nameof(F_Password));
            }
        }
        /// <summary>
        /// 请输入密码
        /// </summary>
        private static string _F_PasswordWatermark = "请输入密码";
        public static string F_PasswordWatermark
        {
            get => _F_PasswordWatermark;
            set
            {
                _F_PasswordWatermark = value;
                RegisterPropertyChanged(nameof(F_PasswordWatermark));
            }
        }
        /// <summary>
        /// 确认密码
        /// </summary>
        private static string _F_cfgPassword = "确认密码";
        /// <summary>
        /// Label for the repeated password entry; F_PasswordInconsistent at the end of the class
        /// holds the text for two entries that do not match.
        /// </summary>
        public static string F_cfgPassword
        {
            get => _F_cfgPassword;
            set
            {
                _F_cfgPassword = value;
                RegisterPropertyChanged(nameof(F_cfgPassword));
            }
        }
        /// <summary>
        /// 请输入确认密码
        /// </summary>
        private static string _F_cfgPasswordWatermark = "请输入确认密码";
        public static string F_cfgPasswordWatermark
        {
            get => _F_cfgPasswordWatermark;
            set
            {
                _F_cfgPasswordWatermark = value;
                RegisterPropertyChanged(nameof(F_cfgPasswordWatermark));
            }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        private static string _F_FullName = "姓名";
        public static string F_FullName
        {
            get => _F_FullName;
            set
            {
                _F_FullName = value;
                RegisterPropertyChanged(nameof(F_FullName));
            }
        }
        /// <summary>
        /// 请输入姓名
        /// </summary>
        private static string _F_FullNameWatermark = "请输入姓名";
        public static string F_FullNameWatermark
        {
            get => _F_FullNameWatermark;
            set
            {
                _F_FullNameWatermark = value;
                RegisterPropertyChanged(nameof(F_FullNameWatermark));
            }
        }
        /// <summary>
        /// 国家或地区
        /// </summary>
        private static string _F_CountryorRegion = "国家或地区";
        public static string F_CountryorRegion
        {
            get => _F_CountryorRegion;
            set
            {
                _F_CountryorRegion = value;
                RegisterPropertyChanged(nameof(F_CountryorRegion));
            }
        }
        /// <summary>
        /// 请选择
        /// </summary>
        private static string _F_AreaWatermark = "请选择";
        /// <summary>
        /// Placeholder for the country or region choice. Its name does not follow the
        /// F_...Watermark pattern of the other pairs, so bind to it by this exact name.
        /// </summary>
        public static string F_AreaWatermark
        {
            get => _F_AreaWatermark;
            set
            {
                _F_AreaWatermark = value;
                RegisterPropertyChanged(nameof(F_AreaWatermark));
            }
        }
        /// <summary>
        /// 企业名称
        /// </summary>
        private static string _F_EnterpriseName = "企业名称";
        public static string F_EnterpriseName
        {
            get => _F_EnterpriseName;
            set
            {
                _F_EnterpriseName = value;
                RegisterPropertyChanged(nameof(F_EnterpriseName));
            }
        }
        /// <summary>
        /// 请输入企业名称
        /// </summary>
        private static string _F_EnterpriseNameWatermark = "请输入企业名称";
        public static string F_EnterpriseNameWatermark
        {
            get => _F_EnterpriseNameWatermark;
            set
            {
                _F_EnterpriseNameWatermark = value;
                RegisterPropertyChanged(nameof(F_EnterpriseNameWatermark));
            }
        }
        /// <summary>
        /// 部门
        /// </summary>
        private static string _F_Department = "部门";
        public static string F_Department
        {
            get => _F_Department;
            set
            {
                _F_Department = value;
                RegisterPropertyChanged(nameof(F_Department));
            }
        }
        /// <summary>
        /// 请输入部门
        /// </summary>
        private static string _F_DepartmentWatermark = "请输入部门";
        public static string F_DepartmentWatermark
        {
            get => _F_DepartmentWatermark;
            set
            {
                _F_DepartmentWatermark = value;
                RegisterPropertyChanged(nameof(F_DepartmentWatermark));
            }
        }
        /// <summary>
        /// 邮箱
        /// </summary>
        private static string _F_Email = "邮箱";
        public static string F_Email
        {
            get => _F_Email;
            set
            {
                _F_Email = value;
                RegisterPropertyChanged(nameof(F_Email));
            }
        }
        /// <summary>
        /// 请输入邮箱
        /// </summary>
        private static string _F_EmailWatermark = "请输入邮箱";
        public static string F_EmailWatermark
        {
            get => _F_EmailWatermark;
            set
            {
                _F_EmailWatermark = value;
                RegisterPropertyChanged(nameof(F_EmailWatermark));
            }
        }

        //恭喜，注册成功！
        private static string _F_Registersuccessfu = "恭喜，注册成功！";
        /// <summary>
        /// Success text, returned as stored with no colon added.
        /// </summary>
        public static string F_Registersuccessfu
        {
            get => _F_Registersuccessfu;
            set
            {
                _F_Registersuccessfu = value;
                RegisterPropertyChanged(nameof(F_Registersuccessfu));
            }
        }
        //注册成功后的授权说明
        private static string _F_RegistersuccessfuExpl = "请先查找文件路径，并将信息确认文件发送至邮箱admin@vendor.example进行授权处理； 首次登陆时，上传管理员回传到邮箱的授权文件完成授权";
        /// <summary>
        /// The default text lists the steps after registering: send the information file by e-mail
        /// for licensing, then upload the returned license file on first login. A translation
        /// should keep both steps.
        /// </summary>
        public static string F_RegistersuccessfuExpl
        {
            get => _F_RegistersuccessfuExpl;
            set
            {
                _F_RegistersuccessfuExpl = value;
                RegisterPropertyChanged(nameof(F_RegistersuccessfuExpl));
            }
        }

        //上传授权文件
        private static string _F_LoadLicense = "上传授权文件";
        public static string F_LoadLicense
        {
            // The colon is added on read and never stored, so assign the bare label: setting
            // "Upload license" reads back as "Upload license:", and a value that already ends with
            // a colon reads back with two. A null assignment reads back as ":" because string
            // concatenation treats null as empty.
            get => _F_LoadLicense+":";
            set
            {
                _F_LoadLicense = value;
                RegisterPropertyChanged(nameof(F_LoadLicense));
            }
        }

        //请选择授权文件
        private static string _F_SelectVerifyLicense = "请选择授权文件";
        public static string F_SelectVerifyLicense
        {
            get => _F_SelectVerifyLicense;
            set
            {
                _F_SelectVerifyLicense = value;
                RegisterPropertyChanged(nameof(F_SelectVerifyLicense));
            }
        }

        //注
        private static string _F_Notes = "注";
        public static string F_Notes
        {
            // Unlike F_LoadLicense, this appends the full-width colon '：', so an assigned "Note"
            // reads back as "Note：" in every language.
            get => _F_Notes+"：";
            set
            {
                _F_Notes = value;
                RegisterPropertyChanged(nameof(F_Notes));
            }
        }

        //请先上传授权文件
        private static string _F_PleaseUploadAuthorizationFileFirs = "请先上传授权文件";
        /// <summary>
        /// Returned as stored; the next property is the variant of this prompt that ties the upload
        /// to resetting the password.
        /// </summary>
        public static string F_PleaseUploadAuthorizationFileFirs
        {
            get => _F_PleaseUploadAuthorizationFileFirs;
            set
            {
                _F_PleaseUploadAuthorizationFileFirs = value;
                RegisterPropertyChanged(nameof(F_PleaseUploadAuthorizationFileFirs));
            }
        }
        //请先上传授权文件重置密码
        private static string _F_UploadLicenseRestPWD = "请先上传授权文件重置密码";
        public static string F_UploadLicenseRestPWD
        {
            get => _F_UploadLicenseRestPWD;
            set
            {
                _F_UploadLicenseRestPWD = value;
                RegisterPropertyChanged(nameof(F_UploadLicenseRestPWD));
            }
        }
        /// <summary>
        /// 两次输入的密码不一致
        /// </summary>
        private static string _F_PasswordInconsistent = "两次输入的密码不一致";
        /// <summary>
        /// Mismatch message that pairs with F_Password and F_cfgPassword; this class only holds the
        /// text and does not compare passwords itself.
        /// </summary>
        public static string F_PasswordInconsistent
        {
            get => _F_PasswordInconsistent;
            set
            {
                _F_PasswordInconsistent = value;
                RegisterPropertyChanged(nameof(F_PasswordInconsistent));
            }
        }
    }
}
