// Stand-in for MvvmCross (not served here): commands for Forms bindings.
using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;

namespace MvvmCross.Commands
{
    public interface IMvxCommand : ICommand
    {
    }

    public interface IMvxCommand<T> : ICommand
    {
    }

    public class MvxCommand : IMvxCommand
    {
        private readonly Action _execute;

        public MvxCommand(Action execute)
        {
            _execute = execute;
        }

        /// <summary>
        /// This event never notifies and CanExecute is fixed at true; MvvmCross's MvxCommand takes
        /// a canExecute delegate and raises this event on RaiseCanExecuteChanged.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => _execute();
    }

    public class MvxCommand<T> : IMvxCommand<T>
    {
        private readonly Action<T> _execute;

        public MvxCommand(Action<T> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        /// <summary>A XAML CommandParameter arrives as text; it is converted to T.</summary>
        public void Execute(object parameter)
        {
            if (parameter == null || parameter is T)
            {
                _execute(parameter == null ? default : (T)parameter);
                return;
            }
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            var value = type.IsEnum
                ? Enum.Parse(type, parameter.ToString())
                : Convert.ChangeType(parameter, type, CultureInfo.InvariantCulture);
            _execute((T)value);
        }
    }

    public class MvxAsyncCommand : IMvxCommand
    {
        private readonly Func<Task> _execute;

        public MvxAsyncCommand(Func<Task> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public async void Execute(object parameter) => await _execute();
    }
}
