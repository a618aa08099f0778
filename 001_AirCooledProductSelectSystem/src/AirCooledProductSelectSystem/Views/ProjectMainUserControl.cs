using System.Windows;
using System.Windows.Controls;
using ALRITRA.Application.IProjectManage;
using ALRITRA.Application;
using ALRITRA.Domain.ProjectManage;
using AirCooledProductSelectSystem.CustomControls.WindowContainers;
using ALRITRA.Domain.Unit;
using AirCooledProductSelectSystem.UpdataBLlegal;
using ALRITRA.Domain.Repository;
using ALRITRA.Application.Calculate;
using ALRITRA.Domain.Calculate;
using AirCooledProductSelectSystem.Extension;
using AirCooledProductSelectSystem.CustomControls.Page;
using ALRITRA.Application.Unit;
using ALRITRA.Application.Shared;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// ProjectMainUserControl 的交互逻辑
    /// </summary>
    public partial class ProjectMainUserControl : UserControl
    {
        public ProjectMainUserControl()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {          
           
        }
    }
}
