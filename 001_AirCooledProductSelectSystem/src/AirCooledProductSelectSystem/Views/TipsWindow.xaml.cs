//添加引用
using AirCooledProductSelectSystem.CustomControls.BasicsWindow;
using ALRITRA.Domain.Resource.resx;
using ALRITRA.Application.Unit;
using ALRITRA.Domain.Unit;
using ALRITRA.Application;
using ALRITRA.Domain.Repository;
using System.Windows;
using System.Windows.Controls;
using AirCooledProductSelectSystem.Views;
using ALRITRA.Application.Calculate;
using ALRITRA.Domain.Calculate;

using AirCooledProductSelectSystem.CustomControls.Page;
using ALRITRA.Application.ProjectManage;
using ALRITRA.Domain.ProjectManage;

//添加引用结束

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// TipsWindow.xaml 的交互逻辑
    /// </summary>
    public partial class TipsWindow : BasicsWindows
    {
        //窗体初始化
        public TipsWindow()
        {
            
            InitializeComponent();
        }
    }
}
