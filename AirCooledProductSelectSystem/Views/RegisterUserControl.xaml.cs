//添加引用
using AirCooledProductSelectSystem.CustomControls.Page;
using System.Net.Mail;
using System.Net.Sockets;
using System.Web;
using System.Windows.Controls;


//添加引用结束

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// RegisterUserControl 的交互逻辑
    /// </summary>
    public partial class RegisterUserControl : UserControl
    {
        /// <summary>
        /// Creates the registration control entirely from its XAML, and InitializeComponent must
        /// run before any named element in it is used.
        /// </summary>
        public RegisterUserControl()
        {
            InitializeComponent();
        }
    }
}
