using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace AirCooledProductSelectSystem.Views.Detaileds
{
    using System.Windows.Controls;
    using Visifire.Charts;

    /// <summary>
    /// NPLVUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class NPLVUserControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NPLVUserControl"/> class.
        /// </summary>
        public NPLVUserControl()
        {
            // Loads the XAML markup and creates named elements; nothing may touch those elements
            // before this call.
            this.InitializeComponent();
        }
    }
}
