using System;
using Xamarin.Forms;
using Rg.Plugins.Popup.Pages;
using MvvmCross.Forms.Views;
using MvvmCross.Forms.Views.Base;
using MvvmCross.ViewModels;
using MvvmCross.Navigation;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Views;

namespace Wellavio.Shared.Core
{
	/// <summary>
	/// Popup page base.
	/// </summary>
	public class PopupPageBase : PopupPage, IMvxView, IMvxEventSourcePage
    {
		/// <summary>
		/// View model property.
		/// </summary>
		public static readonly BindableProperty ViewModelProperty =
			BindableProperty.Create(nameof(ViewModel), typeof(IMvxViewModel), typeof(IMvxElement),
				null, propertyChanged: ViewModelChanged);

		/// <summary>
		/// The close when backpressed.
		/// </summary>
		bool closeWhenBackpressed = true;

		/// <summary>
		/// Constructor.
		/// </summary>
		public PopupPageBase()
		{
			this.AdaptForBinding();
		}

		/// <summary>
		/// Gets or sets the bool value of close when backpressed.
		/// </summary>
		/// <value>The close when backpressed.</value>
		public bool CloseWhenBackpressed
		{
			get => closeWhenBackpressed;
			set
            {
				if (closeWhenBackpressed == value) return;
				closeWhenBackpressed = value;
				OnPropertyChanged(nameof(CloseWhenBackpressed));
            }
		}

		/// <summary>
		/// Called when the view model has been set.
		/// </summary>
		protected virtual void OnViewModelSet()
		{
			ViewModel?.ViewCreated();
		}

		/// <summary>
		/// Start rendering the page.
		/// </summary>
		protected override void OnAppearing()
		{
			base.OnAppearing();
			AppearingCalled?.Raise(this);
			// Appearing and appeared are raised back to back, so view model code gets no gap
			// between them.
			ViewModel?.ViewAppearing();
			ViewModel?.ViewAppeared();
		}

		/// <summary>
		/// Stop rendering the page.
		/// </summary>
		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			DisappearingCalled?.Raise(this);
			ViewModel?.ViewDisappearing();
			ViewModel?.ViewDisappeared();
			// A popup that disappears is treated as destroyed, so view model cleanup runs on every
			// hide; for NavigateViewModelResultBase this can cancel a pending close task.
			ViewModel?.ViewDestroy();
		}

		/// <summary>
		/// Ons the binding context changed.
		/// </summary>
		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			BindingContextChangedCalled?.Raise(this);
		}

		/// <summary>
		/// This method this called whenever Page is added in some navigation stack.
		/// Every Page cannot have multiple parents unless unlinked.
		/// Therefore, this could mean that page is added to NavigationStack or Detail of Master Detail
		/// PageEvent order tab page: OnBindingContextChanged -> OnParentSet -> OnPropertyChanged("Parent") -> OnAppearing
		/// </summary>
		protected override void OnParentSet()
		{
			base.OnParentSet();
			ParentSetCalled?.Raise(this);
		}

		/// <summary>
		/// Ons the back button pressed.
		/// </summary>
		protected override bool OnBackButtonPressed()
		{
			// When CloseWhenBackpressed is false the press is kept (true) and the popup stays open.
			return !closeWhenBackpressed || base.OnBackButtonPressed();
		}

		#region Main

		/// <summary>
		/// Occurs when appearing called.
		/// </summary>
		public event EventHandler AppearingCalled;

		/// <summary>
		/// Occurs when disappearing called.
		/// </summary>
		public event EventHandler DisappearingCalled;

		/// <summary>
		/// Occurs when binding context changed called.
		/// </summary>
		public event EventHandler BindingContextChangedCalled;

		/// <summary>
		/// Occurs when parent set called.
		/// </summary>
		public event EventHandler ParentSetCalled;

		/// <summary>
		/// Gets or sets the datacontext.
		/// </summary>
		/// <value>The datacontext.</value>
		public object DataContext
		{
			get => BindingContext.DataContext;
			set
			{
				if (Equals(DataContext, value)) return;
				// A null value never replaces the binding context; only the change notifications
				// are raised.
				if (value != null)
				{
					if (_bindingContext == null || DataContext != value)
						BindingContext = new MvxBindingContext(value);
				}
				OnPropertyChanged(nameof(ViewModel));
				OnPropertyChanged(nameof(DataContext));
			}
		}

		/// <summary>
		/// Gets or sets the binding context.
		/// </summary>
		/// <value>The binding context.</value>
		public new IMvxBindingContext BindingContext
		{
			// Lazily wraps the Forms binding context on first read, so the getter never returns
			// null; the assignment goes through the setter and raises its notifications.
			get => _bindingContext ?? (BindingContext = new MvxBindingContext(base.BindingContext));
			set
			{
				if (Equals(_bindingContext, value)) return;
				_bindingContext = value;
				OnPropertyChanged(nameof(DataContext));
				OnPropertyChanged(nameof(ViewModel));
				OnBindingContextChanged();
				OnPropertyChanged(nameof(BindingContext));
				// The Forms binding context mirrors the data context so XAML bindings see the same
				// object; setting it can raise OnBindingContextChanged again, so
				// BindingContextChangedCalled may fire more than once.
				base.BindingContext = _bindingContext.DataContext;
			}
		}

		private IMvxBindingContext _bindingContext;

		/// <summary>
		/// Change callback for ViewModelProperty; null is ignored, so clearing the property keeps
		/// the current data context.
		/// </summary>
		internal static void ViewModelChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
			if (newvalue != null)
			{
				if (bindable is IMvxElement view)
					view.DataContext = newvalue;
				else
					bindable.BindingContext = newvalue;
			}
		}

		/// <summary>
		/// Gets or sets the view model.
		/// </summary>
		public IMvxViewModel ViewModel
        {
			get => DataContext as IMvxViewModel;
			set
            {
				if (Equals(ViewModel, value)) return;
				DataContext = value;
				// Order matters: DataContext is set first, so the property callback finds it equal
				// and returns early, and ViewCreated then runs on the new view model.
				SetValue(ViewModelProperty, value);
				OnViewModelSet();
				OnPropertyChanged(nameof(ViewModel));
			}
        }
        #endregion
    }

    public class PopupPageBase<TViewModel> : PopupPageBase, IMvxPage<TViewModel>, IMvxElement<TViewModel> where TViewModel : class, IMvxViewModel
    {
		/// <summary>
		/// Redeclared with the concrete view model type and the same change callback as the base
		/// property.
		/// </summary>
		public new static readonly BindableProperty ViewModelProperty = BindableProperty.Create(nameof(ViewModel), typeof(TViewModel), typeof(IMvxElement<TViewModel>), null, propertyChanged: PopupPageBase.ViewModelChanged);

		public new TViewModel ViewModel
        {
			// Direct cast: returns null when there is no view model, throws when it is of another
			// type.
			get => (TViewModel)base.ViewModel;
			set
            {
				if (Equals(ViewModel, value)) return;
				base.ViewModel = value;
				OnPropertyChanged(nameof(ViewModel));
            }
        }

		/// <summary>
		/// Creates a binding set for this page.
		/// </summary>
		public MvxFluentBindingDescriptionSet<IMvxElement<TViewModel>, TViewModel> CreateBindingSet()
		{
			return MvxBindingContextOwnerExtensions.CreateBindingSet<IMvxElement<TViewModel>, TViewModel>(this);
		}
    }
}
