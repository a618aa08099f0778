//添加引用
using AirCooledProductSelectSystem.CustomControls.Page;
using System.Net.Mail;
using System.Net.Sockets;
using System.Web;
using System.Windows.Controls;
using ALRITRA.Domain.Repository;
using AirCooledProductSelectSystem.UpdataBLlegal;
using ALRITRA.Application;
using ALRITRA.Application.Unit;
using ALRITRA.Domain.Unit;


//添加引用结束

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// RegisterUserControl 的交互逻辑
    /// </summary>
    public partial class RegisterUserControl : UserControl
    {
        public RegisterUserControl()
        {
            InitializeComponent();
        }
    }
}
