using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]

namespace Wellavio.Shared.Core
{
    /// <summary>
    /// The Forms application. Its resources (App.xaml) hold the colours, fonts, styles and
    /// converters the pages share; MvvmCross puts the pages on it.
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
        }
    }
}
