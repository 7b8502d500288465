using System.Windows.Input;

namespace Wellavio.Shared.Core
{
    /// <summary>
    /// Shorter ways to run a bound command from code.
    /// </summary>
    public static class CommandExtension
    {
        public static void Execute(this ICommand command)
        {
            command.Execute(null);
        }

        /// <summary>
        /// Runs the command only when it can run now; false when it could not.
        /// </summary>
        public static bool TryExecute(this ICommand command, object parameter = null)
        {
            if (command == null || !command.CanExecute(parameter))
                return false;
            command.Execute(parameter);
            return true;
        }
    }
}
