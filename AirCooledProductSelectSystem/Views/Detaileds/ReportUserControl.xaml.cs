/*
 * Code-behind for a report user control whose constructor builds the element tree declared in its
 * XAML and adds no other behaviour.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using ALRITRA.ValueObjects;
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
