// Stand-in for MvvmCross.Forms (not served here): pages paired with view models, which get the page's lifecycle.
using System;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Forms.Views.Base;
using MvvmCross.ViewModels;
using Xamarin.Forms;

namespace MvvmCross.Views
{
    public interface IMvxView
    {
        IMvxViewModel ViewModel { get; set; }
        object DataContext { get; set; }
    }
}

namespace MvvmCross.Base
{
    public static class MvxEventHandlerExtensions
    {
        public static void Raise(this EventHandler eventHandler, object sender)
            => eventHandler?.Invoke(sender, EventArgs.Empty);
    }
}

namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext
    {
        object DataContext { get; set; }
    }

    public class MvxBindingContext : IMvxBindingContext
    {
        public MvxBindingContext(object dataContext = null)
        {
            DataContext = dataContext;
        }

        public object DataContext { get; set; }
    }

    /// <summary>Fluent binding sets are not used here (Forms bindings are); the set holds nothing.</summary>
    public class MvxFluentBindingDescriptionSet<TOwner, TSource>
    {
        internal MvxFluentBindingDescriptionSet()
        {
        }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        /// <summary>
        /// The owner is ignored and an empty set comes back. In MvvmCross the set's bindings are
        /// applied to the owner's binding context.
        /// </summary>
        public static MvxFluentBindingDescriptionSet<TOwner, TSource> CreateBindingSet<TOwner, TSource>(this TOwner owner)
            => new MvxFluentBindingDescriptionSet<TOwner, TSource>();
    }
}

namespace MvvmCross.Forms.Views.Base
{
    public interface IMvxEventSourcePage
    {
        event EventHandler AppearingCalled;
        event EventHandler DisappearingCalled;
        event EventHandler BindingContextChangedCalled;
        event EventHandler ParentSetCalled;
    }
}

namespace MvvmCross.Forms.Views
{
    public interface IMvxElement
    {
        object DataContext { get; set; }
        IMvxBindingContext BindingContext { get; set; }
    }

    public interface IMvxElement<TViewModel> : IMvxElement where TViewModel : class, IMvxViewModel
    {
        TViewModel ViewModel { get; set; }
    }

    /// <summary>A page showing a view model; the presenter pairs it by the view model type of IMvxPage&lt;T&gt;.</summary>
    public interface IMvxPage
    {
        IMvxViewModel ViewModel { get; set; }
    }

    public interface IMvxPage<TViewModel> : IMvxPage where TViewModel : class, IMvxViewModel
    {
        new TViewModel ViewModel { get; set; }
    }

    public static class MvxElementExtensions
    {
        /// <summary>Forms bindings read the page's own BindingContext, so there is nothing to adapt.</summary>
        public static void AdaptForBinding(this IMvxEventSourcePage element)
        {
        }
    }

    /// <summary>
    /// Unlike the MvvmCross page, this stub implements neither IMvxElement nor IMvxEventSourcePage.
    /// It has no DataContext or IMvxBindingContext and raises no AppearingCalled or
    /// DisappearingCalled events, so the view model itself becomes the Forms BindingContext.
    /// </summary>
    public class MvxContentPage : ContentPage, IMvxPage
    {
        private IMvxViewModel _viewModel;

        /// <summary>Setting it makes the view model the BindingContext, raises its change (for bindings to the page's ViewModel), then calls OnViewModelSet.</summary>
        public IMvxViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                if (ReferenceEquals(_viewModel, value)) return;
                _viewModel = value;
                BindingContext = value;
                OnPropertyChanged(nameof(ViewModel));
                OnViewModelSet();
            }
        }

        protected virtual void OnViewModelSet()
        {
            ViewModel?.ViewCreated();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ViewModel?.ViewAppearing();
            ViewModel?.ViewAppeared();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ViewModel?.ViewDisappearing();
            ViewModel?.ViewDisappeared();
        }
    }

    public class MvxContentPage<TViewModel> : MvxContentPage, IMvxPage<TViewModel> where TViewModel : class, IMvxViewModel
    {
        public new TViewModel ViewModel
        {
            get => base.ViewModel as TViewModel;
            set => base.ViewModel = value;
        }
    }

    /// <summary>
    /// Like the content page here, this tabbed page has no binding context object and raises no
    /// event-source events, unlike the MvvmCross page.
    /// </summary>
    public class MvxTabbedPage : TabbedPage, IMvxPage
    {
        private IMvxViewModel _viewModel;
        private bool _appeared;
        private Page _shownTab;

        public IMvxViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                if (ReferenceEquals(_viewModel, value)) return;
                _viewModel = value;
                BindingContext = value;
                OnViewModelSet();
            }
        }

        protected virtual void OnViewModelSet()
        {
            ViewModel?.ViewCreated();
        }

        protected override void OnAppearing()
        {
            _appeared = true;
            _shownTab = CurrentPage;
            base.OnAppearing();
            ViewModel?.ViewAppearing();
            ViewModel?.ViewAppeared();
        }

        protected override void OnDisappearing()
        {
            _appeared = false;
            base.OnDisappearing();
            ViewModel?.ViewDisappearing();
            ViewModel?.ViewDisappeared();
        }

        /// <summary>While this page is shown, the tab left disappears and the tab chosen appears.</summary>
        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();
            if (_appeared && !ReferenceEquals(_shownTab, CurrentPage))
            {
                _shownTab?.SendDisappearing();
                CurrentPage?.SendAppearing();
            }
            _shownTab = _appeared ? CurrentPage : null;
        }
    }

    public class MvxTabbedPage<TViewModel> : MvxTabbedPage, IMvxPage<TViewModel> where TViewModel : class, IMvxViewModel
    {
        public new TViewModel ViewModel
        {
            get => base.ViewModel as TViewModel;
            set => base.ViewModel = value;
        }
    }
}
