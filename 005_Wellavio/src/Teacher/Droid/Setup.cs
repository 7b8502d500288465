using MvvmCross.Forms.Platforms.Android.Core;
using MvvmCross.Forms.Presenters;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Teacher.Core;
using Xamarin.Forms;

namespace Wellavio.Teacher.Droid
{
    /// <summary>
    /// The MvvmCross setup MainActivity starts: CoreApp on the Forms App. Pages are presented with
    /// popup support, so [MvxPopupPagePresentation] pages show as popups. The platform services
    /// register themselves with [assembly: Dependency].
    /// </summary>
    public class Setup : MvxFormsAndroidSetup<CoreApp, App>
    {
        protected override void InitializeFirstChance()
        {
            base.InitializeFirstChance();
            // Messages and server notices that arrive over IM go to the app's observer.
            DependencyService.Get<IMessagingManager>().MessageObserver = new ServerMessageObserver();
        }

        protected override IMvxFormsPagePresenter CreateFormsPagePresenter(IMvxFormsViewPresenter viewPresenter)
        {
            return new MvxFormsPopupPagePresenter(viewPresenter);
        }
    }
}
