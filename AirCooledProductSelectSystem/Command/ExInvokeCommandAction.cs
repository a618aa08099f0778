/*
 * Trigger action that runs when its event fires. It wraps the associated element, the event's
 * arguments and the bound CommandParameter into one ExCommandParameter, and hands that to Command.
 * Handlers can then read the sender and the raw event arguments, which a plain command parameter
 * cannot carry.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace AirCooledProductSelectSystem.Command
{
    /// <summary>
    /// 事件触发时执行命令，并以 <see cref="ExCommandParameter"/> 传递控件、事件参数和命令参数
    /// </summary>
    public class ExInvokeCommandAction : TriggerAction<DependencyObject>
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(ExInvokeCommandAction), new PropertyMetadata(null));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(ExInvokeCommandAction), new PropertyMetadata(null));

        /// <summary>
        /// 要执行的命令
        /// </summary>
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// 命令参数
        /// </summary>
        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        protected override void Invoke(object parameter)
        {
            // The trigger passes the event's arguments as parameter; anything that is not
            // EventArgs ends up as null.
            var exParameter = new ExCommandParameter
            {
                Sender = AssociatedObject,
                EventArgs = parameter as EventArgs,
                Parameter = CommandParameter
            };
            // CanExecute receives the same wrapper as Execute, and a null Command does nothing.
            if (Command != null && Command.CanExecute(exParameter))
            {
                Command.Execute(exParameter);
            }
        }

        /// <summary>
        /// Freezable requires this factory so WPF can clone the action.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new ExInvokeCommandAction();
        }
    }
}
