/*
 * Holds the login screen's display texts as static string properties. Each property is backed by a
 * private static field that starts with a Chinese default. Reading a property returns the field
 * unchanged. Assigning one stores the new text and then calls RegisterPropertyChanged with the
 * property's own name, which raises StaticPropertyChanged so that listeners, such as WPF bindings
 * to static properties, can read it again. Switching language means assigning each property in
 * turn, because nothing here loads texts by itself.
 */
using System;
using System.Windows;

namespace AirCooledProductSelectSystem.Models.Internationalization
{
    /// <summary>
    /// 登录界面的资源
    /// </summary>
    public class LoginFromResource
    {
        /// <summary>
        /// Static event with the name and signature that WPF looks for when binding to static
        /// properties. Handlers receive a null sender because there is no instance, so the
        /// PropertyName in the arguments is the only thing that says which text changed.
        /// </summary>
        public static event EventHandler<System.ComponentModel.PropertyChangedEventArgs> StaticPropertyChanged;
        public static void RegisterPropertyChanged(string PropertyName)
        {
            // The null-conditional call reads the delegate once, so with no subscribers nothing
            // happens and nothing throws. The name is passed on as given and is not checked
            // against any property.
            StaticPropertyChanged?.Invoke(null, new System.ComponentModel.PropertyChangedEventArgs(PropertyName));
        }
        /// <summary>
        /// Private backing field that the getter returns as is, so a null assigned through the
        /// setter is handed back as null.
        /// </summary>
        private static string _F_Login_StatementNotes = "声明与注意事项";
        public static string F_Login_StatementNotes
        {
            get
            {
                return _F_Login_StatementNotes;
            }
            set
            {
                // The value is stored before the notification, so a handler that reads the
                // property again already sees the new text. The event fires on every assignment,
                // even when the text is unchanged.
                _F_Login_StatementNotes = value;
                // The literal must match the property name exactly. A misspelt name would still
                // raise the event, but a binding listening for this property would not refresh.
                RegisterPropertyChanged("F_Login_StatementNotes");
            }
        }
        
        private static string _F_Login_StatementContent = "此风冷产品选型软件适用于需要对风冷产品进行选型的用户，此软件允许用户同时进行单个或者多个选型，并且提供了丰富的选项使用户能够定制出满足需求的产品。";
        public static string F_Login_StatementContent
        {
            get
            {
                return _F_Login_StatementContent;
            }
            set
            {
                _F_Login_StatementContent = value;
                RegisterPropertyChanged("F_Login_StatementContent");
            }
        }
        private static string _F_Login_NotesContent = "如果需要更详细地了解风冷产品选型软件或者产品，请联系当地的销售部门。";
        public static string F_Login_NotesContent
        {
            get
            {
                return _F_Login_NotesContent;
            }
            set
            {
                _F_Login_NotesContent = value;
                RegisterPropertyChanged("F_Login_NotesContent");
            }
        }
        private static string _F_Login_WelcomeToLogin = "欢迎登录";
        public static string F_Login_WelcomeToLogin
        {
            get
            {
                return _F_Login_WelcomeToLogin;
            }
            set
            {
                _F_Login_WelcomeToLogin = value;
                RegisterPropertyChanged("F_Login_WelcomeToLogin");
            }
        }
        private static string _F_Login_UserName = "用户名";
        public static string F_Login_UserName
        {
            get
            {
                return _F_Login_UserName;
            }
            set
            {
                _F_Login_UserName = value;
                RegisterPropertyChanged("F_Login_UserName");
            }
        }
        private static string _F_Login_UserNameWatermark = "请输入用户名";
        public static string F_Login_UserNameWatermark
        {
            get
            {
                return _F_Login_UserNameWatermark;
            }
            set
            {
                _F_Login_UserNameWatermark = value;
                RegisterPropertyChanged("F_Login_UserNameWatermark");
            }
        }
        private static string _F_Login_PassWord = "密码";
        public static string F_Login_PassWord
        {
            get
            {
                return _F_Login_PassWord;
            }
            set
            {
                _F_Login_PassWord = value;
                RegisterPropertyChanged("F_Login_PassWord");
            }
        }
        /// <summary>
        /// Unlike the other defaults, this one starts as an empty string, so the password watermark
        /// carries no text until a value is assigned.
        /// </summary>
        private static string _F_Login_PassWordWatermark = "";
        public static string F_Login_PassWordWatermark
        {
            get
            {
                return _F_Login_PassWordWatermark;
            }
            set
            {
                _F_Login_PassWordWatermark = value;
                RegisterPropertyChanged("F_Login_PassWordWatermark");
            }
        }
        private static string _F_Login_Language = "语言";
        public static string F_Login_Language
        {
            get
            {
                return _F_Login_Language;
            }
            set
            {
                _F_Login_Language = value;
                RegisterPropertyChanged("F_Login_Language");
            }
        }
        private static string _F_Login_ForgetPwd = "忘记密码？";
        public static string F_Login_ForgetPwd
        {
            get
            {
                return _F_Login_ForgetPwd;
            }
            set
            {
                _F_Login_ForgetPwd = value;
                RegisterPropertyChanged("F_Login_ForgetPwd");
            }
        }
        private static string _F_Login_RegisterButtion = "注册";
        public static string F_Login_RegisterButtion
        {
            get
            {
                return _F_Login_RegisterButtion;
            }
            set
            {
                _F_Login_RegisterButtion = value;
                RegisterPropertyChanged("F_Login_RegisterButtion");
            }
        }
        private static string _F_Login_NoRegisterButtion = "还没有账号？马上";
        public static string F_Login_NoRegisterButtion
        {
            get
            {
                return _F_Login_NoRegisterButtion;
            }
            set
            {
                _F_Login_NoRegisterButtion = value;
                RegisterPropertyChanged("F_Login_NoRegisterButtion");
            }
        }
    }
}
