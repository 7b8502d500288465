// Stand-in for MvvmCross.Forms' Android setup (not served here): the Forms setup the Android activity finds and runs.
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross.Forms.Core;
using MvvmCross.ViewModels;
using Xamarin.Forms;

namespace MvvmCross.Forms.Platforms.Android.Core
{
    /// <summary>What the activity runs of a setup, whatever its application types.</summary>
    public interface IMvxFormsAndroidSetup
    {
        void Initialize();
        Application FormsApplication { get; }
        Task StartAsync(object hint = null);
    }

    /// <summary>
    /// The Android setup of a Forms app. The app's own subclass (e.g. Setup : MvxFormsAndroidSetup&lt;CoreApp, App&gt;)
    /// is found by the activity: the first concrete one in the activity's assembly, else in the loaded assemblies.
    /// </summary>
    public abstract class MvxFormsAndroidSetup<TApplication, TFormsApplication> : MvxFormsSetup<TApplication, TFormsApplication>, IMvxFormsAndroidSetup
        where TApplication : class, IMvxApplication
        where TFormsApplication : Application
    {
    }

    internal static class MvxFormsAndroidSetupFinder
    {
        internal static IMvxFormsAndroidSetup Create(Assembly first)
        {
            var type = new[] { first }.Concat(AppDomain.CurrentDomain.GetAssemblies()).Distinct()
                .SelectMany(Types)
                .FirstOrDefault(t => !t.IsAbstract && !t.ContainsGenericParameters && typeof(IMvxFormsAndroidSetup).IsAssignableFrom(t))
                ?? throw new InvalidOperationException("MvvmCross: no setup found (a class deriving from MvxFormsAndroidSetup<TApp, TFormsApp>)");
            return (IMvxFormsAndroidSetup)Activator.CreateInstance(type);
        }

        private static Type[] Types(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null).ToArray();
            }
        }
    }
}
