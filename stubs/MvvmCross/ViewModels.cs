// Stand-in for MvvmCross (not served here): view models, their lifecycle, the application and its start.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MvvmCross.Navigation;
using Xamarin.Forms;

namespace MvvmCross.ViewModels
{
    public interface IMvxViewModel
    {
        void ViewCreated();
        void ViewAppearing();
        void ViewAppeared();
        void ViewDisappearing();
        void ViewDisappeared();
        void ViewDestroy(bool viewFinishing = true);
        void Prepare();
        Task Initialize();
    }

    public interface IMvxViewModel<TParameter> : IMvxViewModel
    {
        void Prepare(TParameter parameter);
    }

    public interface IMvxViewModelResult<TResult> : IMvxViewModel
    {
        TaskCompletionSource<object> CloseCompletionSource { get; set; }
    }

    public interface IMvxViewModel<TParameter, TResult> : IMvxViewModel<TParameter>, IMvxViewModelResult<TResult>
    {
    }

    public interface IMvxBundle
    {
        IDictionary<string, string> Data { get; }
    }

    public class MvxBundle : IMvxBundle
    {
        public MvxBundle(IDictionary<string, string> data = null)
        {
            Data = data ?? new Dictionary<string, string>();
        }

        public IDictionary<string, string> Data { get; }
    }

    public abstract class MvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
            RaisePropertyChanged(((MemberExpression)body).Member.Name);
        }

        public void RaisePropertyChanged([CallerMemberName] string whichProperty = "")
            => RaisePropertyChanged(new PropertyChangedEventArgs(whichProperty));

        /// <summary>
        /// Raised on the UI thread: from another thread the event is posted there.
        /// </summary>
        public virtual void RaisePropertyChanged(PropertyChangedEventArgs changedArgs)
        {
            if (Device.PlatformServices != null && Device.IsInvokeRequired)
                Device.BeginInvokeOnMainThread(() => PropertyChanged?.Invoke(this, changedArgs));
            else
                PropertyChanged?.Invoke(this, changedArgs);
        }
    }

    public abstract class MvxViewModel : MvxNotifyPropertyChanged, IMvxViewModel
    {
        /// <summary>Result source of a navigation that awaits this view model; ended when its view goes.</summary>
        internal TaskCompletionSource<object> PendingClose;

        public virtual void ViewCreated() { }
        public virtual void ViewAppearing() { }
        public virtual void ViewAppeared() { }
        public virtual void ViewDisappearing() { }
        public virtual void ViewDisappeared() { }

        /// <summary>A navigation still waiting for this view model's result gets the default result.</summary>
        public virtual void ViewDestroy(bool viewFinishing = true)
        {
            // In this stub the base view model cancels a still pending navigation result itself;
            // in MvvmCross the base ViewDestroy does nothing, and the result-returning view model
            // cancels its CloseCompletionSource.
            if (viewFinishing)
                EndPendingClose(this);
        }

        public virtual void Prepare() { }
        public virtual Task Initialize() => Task.CompletedTask;

        protected virtual void InitFromBundle(IMvxBundle parameters) { }

        internal void CallInitFromBundle(IMvxBundle parameters) => InitFromBundle(parameters);

        internal static void EndPendingClose(IMvxViewModel viewModel)
            => (viewModel as MvxViewModel)?.PendingClose?.TrySetCanceled();
    }

    /// <summary>Only names the view model to show (and the instance made for it).</summary>
    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(Type viewModelType, IMvxViewModel viewModelInstance = null)
        {
            ViewModelType = viewModelType;
            ViewModelInstance = viewModelInstance;
        }

        public Type ViewModelType { get; }
        public IMvxViewModel ViewModelInstance { get; }
    }

    public interface IMvxApplication
    {
        void Initialize();
    }

    public class MvxApplication : IMvxApplication
    {
        public virtual void Initialize() { }

        protected void RegisterCustomAppStart<TMvxAppStart>() where TMvxAppStart : class, IMvxAppStart
            => Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMvxAppStart, TMvxAppStart>();
    }

    public interface IMvxAppStart
    {
        void Start(object hint = null);
        Task StartAsync(object hint = null);
    }

    public abstract class MvxAppStart : IMvxAppStart
    {
        protected MvxAppStart(IMvxApplication application, IMvxNavigationService navigationService)
        {
            // The application argument is ignored in this stub, unlike MvvmCross's MvxAppStart,
            // which keeps it.
            NavigationService = navigationService;
        }

        protected IMvxNavigationService NavigationService { get; }

        /// <summary>Fire and forget; a failure surfaces on the caller's (UI) thread.</summary>
        public async void Start(object hint = null) => await StartAsync(hint);

        public virtual Task StartAsync(object hint = null) => NavigateToFirstViewModel(hint);

        protected abstract Task NavigateToFirstViewModel(object hint = null);
    }
}
