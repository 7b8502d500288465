using System;
using System.Diagnostics;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Writes errors that are caught and not shown to the user to the debug output.
    /// </summary>
    public class LogUtil
    {
        public static LogUtil Instance { get; } = new LogUtil();

        public void Error(string message, Exception exception)
        {
            Debug.WriteLine("[Error] " + message + ": " + exception);
        }
    }
}
