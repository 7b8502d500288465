// Stand-in for MvvmCross.Forms (not served here): the platform-neutral setup that wires MvvmCross to a Forms application.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross.Forms.Presenters;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Xamarin.Forms;

namespace MvvmCross.Forms.Core
{
    /// <summary>
    /// Initialize builds the IoC container, pairs view models with the pages of the app's
    /// assemblies, registers the presenter and the navigation service (with the assemblies'
    /// routes), then creates and initializes the MvvmCross application. FormsApplication creates the Forms application on
    /// first use (after Forms.Init). StartAsync runs the registered IMvxAppStart with the hint.
    /// </summary>
    public abstract class MvxFormsSetup<TApplication, TFormsApplication>
        where TApplication : class, IMvxApplication
        where TFormsApplication : Application
    {
        private bool _initialized;
        private Application _formsApplication;

        protected IMvxFormsViewPresenter ViewPresenter { get; private set; }

        public virtual void Initialize()
        {
            if (_initialized) return;
            _initialized = true;

            var ioc = new MvxIoCProvider();
            Mvx.IoCProvider = ioc;
            MvxViewLookup.Build(GetViewAssemblies());
            InitializeFirstChance();

            ViewPresenter = CreateViewPresenter();
            ioc.RegisterSingleton(ViewPresenter);
            var pagePresenter = CreateFormsPagePresenter(ViewPresenter);
            ioc.RegisterSingleton(pagePresenter);
            var navigationService = new MvxNavigationService(pagePresenter);
            navigationService.LoadRoutes(GetViewAssemblies());
            ioc.RegisterSingleton<IMvxNavigationService>(navigationService);

            var application = ioc.IoCConstruct<TApplication>();
            ioc.RegisterSingleton<IMvxApplication>(application);
            ioc.RegisterSingleton(application);
            application.Initialize();
            InitializeLastChance();
        }

        /// <summary>The Forms application, created on first use; the platform hands it to Forms (LoadApplication).</summary>
        public virtual Application FormsApplication
        {
            get
            {
                if (_formsApplication == null)
                {
                    Initialize();
                    _formsApplication = CreateFormsApplication();
                    Mvx.IoCProvider.RegisterSingleton<Application>(_formsApplication);
                    Mvx.IoCProvider.RegisterSingleton((TFormsApplication)_formsApplication);
                    ViewPresenter.FormsApplication = _formsApplication;
                }
                return _formsApplication;
            }
        }

        public virtual Task StartAsync(object hint = null)
        {
            Initialize();
            return Mvx.IoCProvider.Resolve<IMvxAppStart>().StartAsync(hint);
        }

        /// <summary>Where the pages are looked for: the assemblies of both applications.</summary>
        protected virtual IEnumerable<Assembly> GetViewAssemblies()
            => new[] { typeof(TApplication).Assembly, typeof(TFormsApplication).Assembly }.Distinct();

        /// <summary>Before the application is created: register platform services here.</summary>
        protected virtual void InitializeFirstChance() { }

        /// <summary>After the application is initialized.</summary>
        protected virtual void InitializeLastChance() { }

        protected virtual IMvxFormsViewPresenter CreateViewPresenter() => new MvxFormsViewPresenter();

        protected virtual IMvxFormsPagePresenter CreateFormsPagePresenter(IMvxFormsViewPresenter viewPresenter)
            => new MvxFormsPagePresenter(viewPresenter);

        protected virtual Application CreateFormsApplication() => Mvx.IoCProvider.IoCConstruct<TFormsApplication>();
    }
}
