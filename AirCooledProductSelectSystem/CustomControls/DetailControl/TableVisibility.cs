/*
 * Holds two flags, both true by default, for showing cold and heat items.
 */
using System.Windows;

namespace AirCooledProductSelectSystem.CustomControls.DetailControl
{
    public class TableVisibility : DependencyObject
    {
        public bool IsColdVisibility { get; set; } = true;

        public bool IsHeatVisibility { get; set; } = true;
    }
}
