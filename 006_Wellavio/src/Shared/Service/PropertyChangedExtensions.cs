using System.ComponentModel;
using System.Reflection;

namespace Wellavio.Shared.Service
{
    public static class PropertyChangedExtensions
    {
        /// <summary>
        /// Raises the PropertyChanged event of an object that declares it as a plain event (whose
        /// handlers the compiler keeps in a field of the same name).
        /// </summary>
        public static void NotifyConventionalPropertyChanged(this INotifyPropertyChanged source, string propertyName)
        {
            for (var type = source.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(nameof(INotifyPropertyChanged.PropertyChanged), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    (field.GetValue(source) as PropertyChangedEventHandler)?.Invoke(source, new PropertyChangedEventArgs(propertyName));
                    return;
                }
            }
        }
    }
}
