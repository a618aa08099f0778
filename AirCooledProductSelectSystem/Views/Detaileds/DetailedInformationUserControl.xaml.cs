/*
 * Code-behind for a user control whose constructor loads the element tree declared in its XAML and
 * adds no behaviour of its own.
 */
using ALRITRA.ValueObjects;

using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;


namespace AirCooledProductSelectSystem.Views.Detaileds
{
    /// <summary>
    /// DetailedInformationUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class DetailedInformationUserControl : UserControl
    {
        public DetailedInformationUserControl()
        {
            InitializeComponent();
        }

    }

}
