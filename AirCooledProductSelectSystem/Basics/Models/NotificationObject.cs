/*
 * Base class whose RaisePropertyChanged tells PropertyChanged subscribers, such as WPF bindings,
 * that the named property has a new value.
 */
using System.ComponentModel;

namespace AirCooledProductSelectSystem.Basics.Models
{
    /// <summary>
    /// 属性更改通知基类
    /// </summary>
    public class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 通知界面属性已更改
        /// </summary>
        /// <param name="propertyName">属性名</param>
        public void RaisePropertyChanged(string propertyName)
        {
            // The null-conditional call does nothing when no one is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
