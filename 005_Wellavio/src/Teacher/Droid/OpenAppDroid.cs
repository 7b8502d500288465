using System.Threading.Tasks;
using Wellavio.Teacher.Core.Interfaces;
using Xamarin.Essentials;
using Xamarin.Forms;

[assembly: Dependency(typeof(Wellavio.Teacher.Droid.OpenAppDroid))]
namespace Wellavio.Teacher.Droid
{
    /// <summary>
    /// Launches another app by its package name and hands it param as "ext_param", the extra
    /// MainActivity reads when another app starts this one. Completes with false when the package
    /// has nothing to launch (the app is not installed).
    /// </summary>
    public class OpenAppDroid : IOpenApp
    {
        public Task<bool> LaunchApp(string uri, string param)
        {
            var intent = Platform.CurrentActivity.PackageManager.GetLaunchIntentForPackage(uri);
            if (intent == null)
            {
                return Task.FromResult(false);
            }

            intent.PutExtra("ext_param", param);
            Platform.CurrentActivity.StartActivity(intent);
            return Task.FromResult(true);
        }
    }
}
