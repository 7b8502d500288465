// Stand-in for MvvmCross (not served here): the navigation service (view model lifecycle, results, mvx:// paths).
using System;
using System.Collections.Generic;
using System.Linq;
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

    /// <summary>
    /// Navigate builds the view model through the IoC container, calls InitFromBundle, Prepare(),
    /// Prepare(parameter), starts Initialize, has the presenter show its page (on the UI thread), then awaits Initialize.
    /// A navigation with a result ends when the view model closes with one, or with the default
    /// result when it closes otherwise.
    /// </summary>
    public class MvxNavigationService : IMvxNavigationService
    {
        private readonly IMvxFormsPagePresenter _presenter;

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

        /// <summary>
        /// "mvx://Name?key=value&amp;..." opens the view model class named Name (the "ViewModel"
        /// suffix may be left out, any case); the query values reach InitFromBundle. False when
        /// the path names no view model with a page.
        /// </summary>
        public async Task<bool> Navigate(string path)
        {
            const string scheme = "mvx://";
            if (path == null || !path.StartsWith(scheme, StringComparison.OrdinalIgnoreCase))
                return false;
            var rest = path.Substring(scheme.Length);
            var query = rest.IndexOf('?') >= 0 ? rest.Substring(rest.IndexOf('?') + 1) : "";
            var name = rest.Split('?', '/')[0];
            var viewModelType = MvxViewLookup.ViewModelTypes.FirstOrDefault(t =>
                string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(t.Name, name + "ViewModel", StringComparison.OrdinalIgnoreCase));
            if (viewModelType == null)
                return false;
            var data = new Dictionary<string, string>();
            foreach (var pair in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pair.Split(new[] { '=' }, 2);
                data[Uri.UnescapeDataString(parts[0])] = parts.Length > 1 ? Uri.UnescapeDataString(parts[1].Replace('+', ' ')) : "";
            }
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
            // As MvvmCross does: Initialize starts, the page shows, then its end is awaited.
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
