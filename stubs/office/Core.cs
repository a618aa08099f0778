// Stand-in for office.dll (the Microsoft Office object library, namespace Microsoft.Office.Core), which comes
// with Microsoft Office and no package registry serves: only the chart type MicWordUtil.CreateChart names.
namespace Microsoft.Office.Core
{
    /// <summary>Chart types (values as in the Office object library).</summary>
    public enum XlChartType
    {
        xlXYScatterSmooth = 72
    }
}
