/*
 * Code-behind for a water resistance curve user control; its constructor loads the XAML-declared
 * element tree and adds no other behaviour.
 */
using System.Windows;
using System.Windows.Controls;
using Visifire.Charts;

namespace AirCooledProductSelectSystem.Views.Detaileds
{
    /// <summary>
    /// WaterResistanceCurveUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class WaterResistanceCurveUserControl : UserControl
    {
        public WaterResistanceCurveUserControl()
        {
            InitializeComponent();
        }

    }
}
