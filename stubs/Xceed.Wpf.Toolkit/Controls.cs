// Stand-in for Xceed.Wpf.Toolkit (Extended WPF Toolkit), which no package registry serves here:
// only the three controls the program names, as the plain WPF controls they extend.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]
[assembly: XmlnsPrefix("http://schemas.xceed.com/wpf/xaml/toolkit", "xctk")]

namespace Xceed.Wpf.Toolkit
{
    /// <summary>ComboBox with a watermark (here: a plain ComboBox).</summary>
    public class WatermarkComboBox : ComboBox
    {
    }

    /// <summary>TextBox with a watermark (here: a plain TextBox).</summary>
    public class WatermarkTextBox : TextBox
    {
    }

    /// <summary>Decimal input whose Text the program reads (here: a plain TextBox).</summary>
    public class DecimalUpDown : TextBox
    {
    }
}
