/*
 * Code-behind for a user control that lets callers signal a change by assigning IsChanged, which
 * forwards the signal to proChangedEvent subscribers.
 */
using System.Windows;
using System.Windows.Controls;

namespace AirCooledProductSelectSystem.Views.Detaileds
{
    /// <summary>
    /// WaterModelControl.xaml 的交互逻辑
    /// </summary>
    public partial class WaterModelControl : UserControl
    {
        private bool issChanged;

        public delegate void proChangedAction(object sender, TextChangedEventArgs e);

        public event proChangedAction proChangedEvent;

        public bool IsChanged
        {
            // Any assigned value raises the event, even false. The null check avoids an exception
            // when nothing has subscribed. Handlers receive null event arguments, so they must not
            // dereference e.
            set
            {
                if (proChangedEvent != null)
                    proChangedEvent(this, null);
            }
        }

        public WaterModelControl()
        {
            InitializeComponent();
        }
    }
}
