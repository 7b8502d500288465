// Stand-in for MvvmCross (not served here): the navigation service (view model lifecycle, results, mvx:// routes).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MvvmCross.Forms.Presenters;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using Xamarin.Forms;

namespace MvvmCross.Navigation
{
    public interface IMvxNavigationService
    {
        Task Navigate<TViewModel>() where TViewModel : IMvxViewModel;
        Task Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : IMvxViewModel<TParameter>;
        Task<TResult> Navigate<TViewModel, TResult>() where TViewModel : IMvxViewModelResult<TResult>;
        Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param) where TViewModel : IMvxViewModel<TParameter, TResult>;
        Task<bool> Navigate(string path);
        Task<bool> Close(IMvxViewModel viewModel);
        Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result);
        Task<bool> ChangePresentation(MvxPresentationHint hint);
        bool CanNavigate(Type viewModelType);
        Task<bool> RemoveFromBackStack<TViewModel>() where TViewModel : IMvxViewModel;
    }

    /// <summary>A route of the assembly: a path that the regex matches opens the view model.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class MvxNavigationAttribute : Attribute
    {
        public MvxNavigationAttribute(Type viewModel, string urlRegex)
        {
            ViewModel = viewModel;
            UrlRegex = urlRegex;
        }

        public Type ViewModel { get; }
        public string UrlRegex { get; }
    }

    /// <summary>
    /// Navigate builds the view model through the IoC container, calls InitFromBundle, Prepare(),
    /// Prepare(parameter), starts Initialize, has the presenter show its page (on the UI thread), then awaits Initialize.
    /// A navigation with a result ends when the view model closes with one, or with the default
    /// result when it closes otherwise.
    /// </summary>
    public class MvxNavigationService : IMvxNavigationService
    {
        private readonly IMvxFormsPagePresenter _presenter;
        private readonly List<(Regex url, Type viewModel)> _routes = new List<(Regex, Type)>();

        public MvxNavigationService(IMvxFormsPagePresenter presenter)
        {
            _presenter = presenter;
        }

        public Task Navigate<TViewModel>() where TViewModel : IMvxViewModel
            => Open(typeof(TViewModel), null, null);

        public Task Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : IMvxViewModel<TParameter>
            => Open(typeof(TViewModel), null, viewModel => ((TViewModel)viewModel).Prepare(param));

        public async Task<TResult> Navigate<TViewModel, TResult>() where TViewModel : IMvxViewModelResult<TResult>
        {
            var source = NewResultSource();
            await Open(typeof(TViewModel), null, viewModel => AwaitResult((TViewModel)viewModel, source));
            return await ResultOf<TResult>(source);
        }

        public async Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param) where TViewModel : IMvxViewModel<TParameter, TResult>
        {
            var source = NewResultSource();
            await Open(typeof(TViewModel), null, viewModel =>
            {
                ((TViewModel)viewModel).Prepare(param);
                AwaitResult((TViewModel)viewModel, source);
            });
            return await ResultOf<TResult>(source);
        }

        /// <summary>The routes the assemblies register (their MvxNavigation attributes).</summary>
        public void LoadRoutes(IEnumerable<Assembly> assemblies)
        {
            foreach (var route in assemblies.SelectMany(a => a.GetCustomAttributes<MvxNavigationAttribute>()))
                _routes.Add((new Regex(route.UrlRegex), route.ViewModel));
        }

        /// <summary>
        /// Opens the view model of the first registered route whose regex matches the path; the
        /// regex's named groups (unescaped) reach InitFromBundle. False when no route matches.
        /// </summary>
        public async Task<bool> Navigate(string path)
        {
            var (url, viewModelType) = _routes.FirstOrDefault(r => path != null && r.url.IsMatch(path));
            if (url == null)
                return false;
            var match = url.Match(path);
            var data = url.GetGroupNames().Where(name => !int.TryParse(name, out _))
                .ToDictionary(name => name, name => Uri.UnescapeDataString(match.Groups[name].Value));
            await Open(viewModelType, new MvxBundle(data), null);
            return true;
        }

        public async Task<bool> Close(IMvxViewModel viewModel)
        {
            var closed = await OnMainThread(() => _presenter.Close(viewModel));
            MvxViewModel.EndPendingClose(viewModel);
            return closed;
        }

        public Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result)
        {
            // The result is handed over first, so ViewDestroy during the close finds it settled.
            viewModel.CloseCompletionSource?.TrySetResult(result);
            return Close(viewModel);
        }

        public Task<bool> ChangePresentation(MvxPresentationHint hint)
            => OnMainThread(() => _presenter.ChangePresentation(hint));

        public bool CanNavigate(Type viewModelType)
            => MvxViewLookup.GetPageType(viewModelType) != null;

        public Task<bool> RemoveFromBackStack<TViewModel>() where TViewModel : IMvxViewModel
            => OnMainThread(() => Task.FromResult(_presenter is MvxFormsPagePresenter presenter && presenter.RemoveFromBackStack(typeof(TViewModel))));

        private async Task Open(Type viewModelType, IMvxBundle bundle, Action<IMvxViewModel> prepare)
        {
            if (MvxViewLookup.GetPageType(viewModelType) == null)
                throw new InvalidOperationException("MvvmCross: no page for " + viewModelType.FullName);
            var viewModel = (IMvxViewModel)Mvx.IoCProvider.IoCConstruct(viewModelType);
            (viewModel as MvxViewModel)?.CallInitFromBundle(bundle ?? new MvxBundle());
            viewModel.Prepare();
            prepare?.Invoke(viewModel);
            // Initialize starts before the page shows and is awaited after it, as MvvmCross does: what it posts to the
            // main thread once it has loaded finds the page there, and pages opened one after another (tabs) show in order.
            var initialize = viewModel.Initialize();
            await OnMainThread(() => _presenter.Show(new MvxViewModelRequest(viewModelType, viewModel)));
            await initialize;
        }

        private static TaskCompletionSource<object> NewResultSource()
            => new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);

        private static void AwaitResult<TResult>(IMvxViewModelResult<TResult> viewModel, TaskCompletionSource<object> source)
        {
            viewModel.CloseCompletionSource = source;
            if (viewModel is MvxViewModel mvxViewModel)
                mvxViewModel.PendingClose = source;
        }

        private static async Task<TResult> ResultOf<TResult>(TaskCompletionSource<object> source)
        {
            try
            {
                return await source.Task is TResult result ? result : default;
            }
            catch (Exception)
            {
                // Cancelled (closed without a result) or failed.
                return default;
            }
        }

        private static Task<bool> OnMainThread(Func<Task<bool>> action)
            => Device.PlatformServices != null && Device.IsInvokeRequired
                ? Device.InvokeOnMainThreadAsync(action)
                : action();
    }
}
