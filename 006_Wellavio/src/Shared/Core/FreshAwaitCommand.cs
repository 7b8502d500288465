/*
 * Runs a callback as an ICommand that stays disabled while a run is pending. Execute gives the
 * callback a new TaskCompletionSource and awaits it, and CanExecute returns false until that
 * source completes. ChangeCanExecute raises CanExecuteChanged at the start and end of each run so
 * bound controls refresh.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Wellavio.Shared.Core
{
    public class FreshAwaitCommand : ICommand
    {
        private readonly Func<object, bool> _canExecute;
        private readonly Action<object, TaskCompletionSource<bool>> _execute;
        /// <summary>
        /// True from the start of Execute until its finally block; while set, CanExecute ignores
        /// the predicate and returns false.
        /// </summary>
        private volatile bool _inProgress;

        public FreshAwaitCommand(Action<object, TaskCompletionSource<bool>> execute) =>
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));

        public FreshAwaitCommand(Action<TaskCompletionSource<bool>> execute)
            : this((o, tcs) => { execute(tcs); })
        {
            if (execute == null) throw new ArgumentNullException(nameof(execute));
        }

        public FreshAwaitCommand(Action<object, TaskCompletionSource<bool>> execute, Func<object, bool> canExecute)
            : this(execute)
        {
            _canExecute = canExecute ?? throw new ArgumentNullException(nameof(canExecute));
        }

        public FreshAwaitCommand(Action<TaskCompletionSource<bool>> execute, Func<bool> canExecute)
            : this((o, tcs) => { execute(tcs); }, o => canExecute())
        {
            // The chained constructor only receives the wrapping lambdas, which are never null, so
            // these checks are what reject a null argument.
            if (execute == null) throw new ArgumentNullException(nameof(execute));
            if (canExecute == null) throw new ArgumentNullException(nameof(canExecute));
        }

        public bool CanExecute(object parameter)
        {
            if (_inProgress) return false;
            return _canExecute == null || _canExecute(parameter);
        }

        public event EventHandler CanExecuteChanged;

        public async void Execute(object parameter)
        {
            try
            {
                _inProgress = true;
                ChangeCanExecute();
                var tcs = new TaskCompletionSource<bool>();
                _execute(parameter, tcs);
                // The command stays disabled until the callback completes this source; the finally
                // block also runs if the callback throws.
                await tcs.Task;
            }
            finally
            {
                _inProgress = false;
                ChangeCanExecute();
            }
        }
        
        public void ChangeCanExecute()
        {
            try
            {
                // Handler exceptions are caught here, so they never propagate out of Execute.
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
            catch
            {
                
            }
        }
    }
}
