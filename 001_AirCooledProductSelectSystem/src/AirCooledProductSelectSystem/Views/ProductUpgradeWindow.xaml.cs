//添加引用
using AirCooledProductSelectSystem.CustomControls.BasicsWindow;
using ALRITRA.Domain.Resource.resx;
using ALRITRA.Application.Unit;
using ALRITRA.Domain.Unit;
using ALRITRA.Application;
using ALRITRA.Domain.Repository;
using System.Windows;
using System.Windows.Controls;
using ALRITRA.Application.Calculate;
using ALRITRA.Domain.Calculate;
using AirCooledProductSelectSystem.CustomControls.Page;
using ALRITRA.Application.ProjectManage;
using ALRITRA.Domain.ProjectManage;
using ALRITRA.Application.Shared;
using ALRITRA.Domain.RadParameters;
using ALRITRA.Application.RadParameters;
using AirCooledProductSelectSystem.UpdataBLlegal;
//添加引用结束
namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// ProductUpgradeWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ProductUpgradeWindow : Window
    {
        public ProductUpgradeWindow()
        {
            InitializeComponent();
        }
    }
}
