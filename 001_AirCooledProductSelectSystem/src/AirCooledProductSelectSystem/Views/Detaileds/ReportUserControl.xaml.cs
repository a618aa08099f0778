using System.Windows;
using System.Windows.Controls;
using ALRITRA.Event;
using ALRITRA.Exceptions;
using ALRITRA.Domain.ProjectManage;
using ALRITRA.ValueObjects.TO;
using ALRITRA.Application.ICalculate;
using ALRITRA.Application.IProjectManage;
using Microsoft.Win32;
using AirCooledProductSelectSystem.Properties;
using ALRITRA.CaluEvent;
using ALRITRA.Query;
using ALRITRA.ValueObjects;
using ALRITRA.Application.IAccredit;
using ALRITRA.Application.IMachineQuery;
using ALRITRA.Application.IResource;
using DataTable = System.Data.DataTable;

namespace AirCooledProductSelectSystem.Views.Detaileds
{
    /// <summary>
    /// ReportUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class ReportUserControl : UserControl
    {
        public ReportUserControl()
        {
            InitializeComponent();
        }
    }
}
