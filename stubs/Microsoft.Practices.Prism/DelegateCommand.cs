// Stand-in for Microsoft.Practices.Prism (Prism 4, Microsoft.Practices.Prism.dll), which no package
// registry serves: only DelegateCommand<T>, the one Prism type the program uses. It runs its delegate.
using System;
using System.Windows.Input;

namespace Microsoft.Practices.Prism.Commands
{
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _execute;

        public DelegateCommand(Action<T> executeMethod)
        {
            _execute = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => _execute(parameter is T t ? t : default(T));
    }
}
