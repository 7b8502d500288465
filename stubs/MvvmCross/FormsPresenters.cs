// Stand-in for MvvmCross.Forms (not served here): the page presenter that shows and closes pages on Xamarin.Forms.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Attributes;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using Xamarin.Forms;

namespace MvvmCross.Forms.Presenters.Attributes
{
    public enum TabbedPosition
    {
        Root,
        Tab
    }

    public class MvxPagePresentationAttribute : MvxBasePresentationAttribute
    {
        public bool WrapInNavigationPage { get; set; } = true;
        public bool NoHistory { get; set; }
        public bool Animated { get; set; } = true;
    }

    public class MvxContentPagePresentationAttribute : MvxPagePresentationAttribute
    {
    }

    public class MvxTabbedPagePresentationAttribute : MvxPagePresentationAttribute
    {
        public MvxTabbedPagePresentationAttribute(TabbedPosition position = TabbedPosition.Tab)
        {
            Position = position;
        }

        public TabbedPosition Position { get; set; }
    }
}

namespace MvvmCross.Forms.Presenters
{
    /// <summary>The platform side of the presenter: it holds the Forms application pages are shown in.</summary>
    public interface IMvxFormsViewPresenter
    {
        Application FormsApplication { get; set; }
    }

    /// <summary>
    /// Holds only the application, while MvvmCross's platform presenters are full view presenters
    /// that also carry the page presenter.
    /// </summary>
    public class MvxFormsViewPresenter : IMvxFormsViewPresenter
    {
        public Application FormsApplication { get; set; }
    }

    public interface IMvxFormsPagePresenter
    {
        Task<bool> Show(MvxViewModelRequest request);
        Task<bool> Close(IMvxViewModel viewModel);
        Task<bool> ChangePresentation(MvxPresentationHint hint);
    }

    /// <summary>
    /// Shows pages by their presentation attribute: NoHistory pages become the application's
    /// MainPage, WrapInNavigationPage pages are pushed on the current NavigationPage (made at the
    /// root when there is none), Tab pages join the root tabbed page. It also sends the pages'
    /// Appearing/Disappearing as a platform would, and ViewDestroy to the view models of removed pages.
    /// </summary>
    public class MvxFormsPagePresenter : IMvxFormsPagePresenter
    {
        private IDictionary<Type, MvxPresentationAttributeAction> _attributeTypesToActionsDictionary;

        public MvxFormsPagePresenter(IMvxFormsViewPresenter platformPresenter)
        {
            PlatformPresenter = platformPresenter;
        }

        public IMvxFormsViewPresenter PlatformPresenter { get; }

        public virtual Application FormsApplication
            => PlatformPresenter?.FormsApplication ?? Application.Current
               ?? throw new InvalidOperationException("MvvmCross: the Forms application is not created yet");

        public IDictionary<Type, MvxPresentationAttributeAction> AttributeTypesToActionsDictionary
        {
            get
            {
                if (_attributeTypesToActionsDictionary == null)
                {
                    _attributeTypesToActionsDictionary = new Dictionary<Type, MvxPresentationAttributeAction>();
                    RegisterAttributeTypes();
                }
                return _attributeTypesToActionsDictionary;
            }
        }

        /// <summary>
        /// Only page and tabbed attributes get actions here, and content pages reach the page
        /// action through GetAction's base-type walk; MvvmCross also registers carousel, modal,
        /// navigation and master-detail page presentations.
        /// </summary>
        public virtual void RegisterAttributeTypes()
        {
            AttributeTypesToActionsDictionary.Register<MvxPagePresentationAttribute>(ShowContentPage, CloseContentPage);
            AttributeTypesToActionsDictionary.Register<MvxTabbedPagePresentationAttribute>(ShowTabbedPage, CloseTabbedPage);
        }

        /// <summary>The shown pages, the visible one first: modal pages, then MainPage and the current page of each container.</summary>
        public virtual Page[] CurrentPageTree
        {
            get
            {
                var tree = new List<Page>();
                var mainPage = FormsApplication.MainPage;
                if (mainPage == null)
                    return tree.ToArray();
                foreach (var root in mainPage.Navigation.ModalStack.Reverse().Append(mainPage))
                {
                    var chain = new List<Page>();
                    for (var page = root; page != null; page = (page as IPageContainer<Page>)?.CurrentPage)
                        chain.Add(page);
                    chain.Reverse();
                    tree.AddRange(chain);
                }
                return tree.ToArray();
            }
        }

        public virtual async Task<bool> Show(MvxViewModelRequest request)
        {
            var view = MvxViewLookup.GetPageType(request.ViewModelType)
                ?? throw new InvalidOperationException("MvvmCross: no page for " + request.ViewModelType.FullName);
            var attribute = GetPresentationAttribute(view);
            return await GetAction(attribute).ShowAction(view, attribute, request);
        }

        public virtual async Task<bool> Close(IMvxViewModel viewModel)
        {
            var view = MvxViewLookup.GetPageType(viewModel.GetType());
            if (view == null)
                return false;
            var attribute = GetPresentationAttribute(view);
            return await GetAction(attribute).CloseAction(viewModel, attribute);
        }

        public virtual async Task<bool> ChangePresentation(MvxPresentationHint hint)
        {
            switch (hint)
            {
                case MvxPopToRootPresentationHint popToRoot:
                    await CloseAllModals(popToRoot.Animated);
                    var navigationPage = CurrentPageTree.OfType<NavigationPage>().FirstOrDefault();
                    if (navigationPage != null && navigationPage.Navigation.NavigationStack.Count > 1)
                        await navigationPage.PopToRootAsync(popToRoot.Animated);
                    return true;
                case MvxPagePresentationHint pageHint:
                    foreach (var tabbedPage in AllPages(FormsApplication.MainPage).OfType<TabbedPage>())
                    {
                        var tab = tabbedPage.Children.FirstOrDefault(child => AllPages(child).OfType<IMvxPage>()
                            .Any(page => page.ViewModel?.GetType() == pageHint.ViewModel));
                        if (tab != null)
                        {
                            tabbedPage.CurrentPage = tab;
                            return true;
                        }
                    }
                    return false;
                // Any other hint, including the remove hint that MvvmCross's Forms presenter
                // handles, reports false and changes nothing.
                default:
                    return false;
            }
        }

        public virtual async Task CloseAllModals(bool animate = false)
        {
            var navigation = FormsApplication.MainPage?.Navigation;
            while (navigation != null && navigation.ModalStack.Count > 0)
            {
                var page = await navigation.PopModalAsync(animate);
                page.SendDisappearing();
                DestroyPage(page);
            }
        }

        public virtual async Task<bool> ShowContentPage(Type view, MvxPagePresentationAttribute attribute, MvxViewModelRequest request)
        {
            var page = await CloseAndCreatePage(view, request, attribute);
            if (attribute.NoHistory)
            {
                SetMainPage(attribute.WrapInNavigationPage ? CreateNavigationPage(page) : page);
                return true;
            }
            var navigationPage = CurrentPageTree.OfType<NavigationPage>().FirstOrDefault();
            if (navigationPage != null)
            {
                await PushAsync(navigationPage, page, attribute.Animated);
                return true;
            }
            SetMainPage(attribute.WrapInNavigationPage ? CreateNavigationPage(page) : page);
            return true;
        }

        public virtual Task<bool> CloseContentPage(IMvxViewModel viewModel, MvxPagePresentationAttribute attribute)
        {
            foreach (var navigationPage in AllPages(FormsApplication.MainPage).OfType<NavigationPage>().Reverse())
            {
                var stack = navigationPage.Navigation.NavigationStack;
                var page = stack.FirstOrDefault(p => ReferenceEquals((p as IMvxPage)?.ViewModel, viewModel));
                if (page == null)
                    continue;
                if (stack.Count < 2)
                    return Task.FromResult(false);
                if (ReferenceEquals(page, navigationPage.CurrentPage))
                    return PopAsync(navigationPage, attribute.Animated);
                return Task.FromResult(RemoveByViewModel(navigationPage.Navigation, viewModel.GetType()));
            }
            return Task.FromResult(false);
        }

        public virtual async Task<bool> ShowTabbedPage(Type view, MvxTabbedPagePresentationAttribute attribute, MvxViewModelRequest request)
        {
            if (attribute.Position == TabbedPosition.Root)
                return await ShowContentPage(view, attribute, request);

            var tabbedPage = AllPages(FormsApplication.MainPage).OfType<TabbedPage>().FirstOrDefault()
                ?? throw new InvalidOperationException("MvvmCross: no root tabbed page for the tab " + view.FullName);
            var page = await CloseAndCreatePage(view, request, attribute);
            tabbedPage.Children.Add(attribute.WrapInNavigationPage ? CreateNavigationPage(page) : page);
            return true;
        }

        public virtual async Task<bool> CloseTabbedPage(IMvxViewModel viewModel, MvxTabbedPagePresentationAttribute attribute)
        {
            if (attribute.Position == TabbedPosition.Root)
                return await CloseContentPage(viewModel, attribute);

            foreach (var tabbedPage in AllPages(FormsApplication.MainPage).OfType<TabbedPage>())
            {
                var tab = tabbedPage.Children.FirstOrDefault(child => AllPages(child).OfType<IMvxPage>()
                    .Any(page => ReferenceEquals(page.ViewModel, viewModel)));
                if (tab != null)
                {
                    tabbedPage.Children.Remove(tab);
                    tab.SendDisappearing();
                    DestroyPage(tab);
                    return true;
                }
            }
            return false;
        }

        /// <summary>Closes the modal pages when asked, then creates the page and gives it its view model.</summary>
        protected async Task<Page> CloseAndCreatePage(Type view, MvxViewModelRequest request, MvxPagePresentationAttribute attribute, bool closeModal = true)
        {
            if (closeModal)
                await CloseAllModals(attribute.Animated);
            var page = (Page)Activator.CreateInstance(view);
            if (page is IMvxPage mvxPage)
                mvxPage.ViewModel = request.ViewModelInstance;
            else
                page.BindingContext = request.ViewModelInstance;
            return page;
        }

        /// <summary>Removes (without animation) the first page below the top whose view model has that type.</summary>
        protected virtual bool RemoveByViewModel(INavigation navigation, Type viewModelToRemove)
        {
            var stack = navigation.NavigationStack;
            var page = stack.Take(stack.Count - 1).FirstOrDefault(p => (p as IMvxPage)?.ViewModel?.GetType() == viewModelToRemove);
            if (page == null)
                return false;
            navigation.RemovePage(page);
            DestroyPage(page);
            return true;
        }

        internal bool RemoveFromBackStack(Type viewModelType)
            => AllPages(FormsApplication.MainPage).OfType<NavigationPage>().ToList()
                .Any(navigationPage => RemoveByViewModel(navigationPage.Navigation, viewModelType));

        protected virtual NavigationPage CreateNavigationPage(Page root)
        {
            // A plain Forms NavigationPage, where MvvmCross creates its own MvxNavigationPage.
            var navigationPage = new NavigationPage(root);
            // Pops made here and by the back button end the same way.
            navigationPage.Popped += (sender, e) =>
            {
                e.Page.SendDisappearing();
                DestroyPage(e.Page);
                navigationPage.CurrentPage?.SendAppearing();
            };
            navigationPage.PoppedToRoot += (sender, e) =>
            {
                foreach (var page in ((PoppedToRootEventArgs)e).PoppedPages)
                {
                    page.SendDisappearing();
                    DestroyPage(page);
                }
                navigationPage.CurrentPage?.SendAppearing();
            };
            return navigationPage;
        }

        private void SetMainPage(Page page)
        {
            var application = FormsApplication;
            var old = application.MainPage;
            old?.SendDisappearing();
            application.MainPage = page;
            page.SendAppearing();
            if (old != null)
                DestroyPage(old);
        }

        private static async Task PushAsync(NavigationPage navigationPage, Page page, bool animated)
        {
            var below = navigationPage.CurrentPage;
            await navigationPage.PushAsync(page, animated);
            below?.SendDisappearing();
            page.SendAppearing();
        }

        private static async Task<bool> PopAsync(NavigationPage navigationPage, bool animated)
        {
            await navigationPage.PopAsync(animated);
            return true;
        }

        /// <summary>
        /// With no page presentation attribute, every page class falls back to the content-page
        /// attribute; MvvmCross picks the default from the page class, so a TabbedPage or
        /// CarouselPage subclass gets its own presentation there.
        /// </summary>
        private MvxPagePresentationAttribute GetPresentationAttribute(Type view)
            => view.GetCustomAttributes<MvxBasePresentationAttribute>(true).OfType<MvxPagePresentationAttribute>().FirstOrDefault()
               ?? new MvxContentPagePresentationAttribute();

        private MvxPresentationAttributeAction GetAction(MvxBasePresentationAttribute attribute)
        {
            for (var type = attribute.GetType(); type != null; type = type.BaseType)
            {
                if (AttributeTypesToActionsDictionary.TryGetValue(type, out var action))
                    return action;
            }
            throw new InvalidOperationException("MvvmCross: no presentation for " + attribute.GetType().FullName);
        }

        /// <summary>The page and every page under it: navigation stacks and tabs.</summary>
        private static IEnumerable<Page> AllPages(Page root)
        {
            if (root == null)
                yield break;
            yield return root;
            IEnumerable<Page> children = root is NavigationPage navigationPage ? navigationPage.Navigation.NavigationStack
                : root is TabbedPage tabbedPage ? tabbedPage.Children
                : Enumerable.Empty<Page>();
            foreach (var child in children.ToList())
            {
                foreach (var page in AllPages(child))
                    yield return page;
            }
        }

        private static void DestroyPage(Page root)
        {
            foreach (var page in AllPages(root).OfType<IMvxPage>())
            {
                if (page.ViewModel == null)
                    continue;
                page.ViewModel.ViewDestroy(true);
                MvxViewModel.EndPendingClose(page.ViewModel);
            }
        }
    }

    /// <summary>The page class of each view model type: the page whose IMvxPage&lt;T&gt; names it.</summary>
    internal static class MvxViewLookup
    {
        private static Dictionary<Type, Type> _pages = new Dictionary<Type, Type>();

        internal static Type GetPageType(Type viewModelType)
            => _pages.TryGetValue(viewModelType, out var page) ? page : null;

        /// <summary>
        /// Pairs pages with view models only through IMvxPage&lt;T&gt;, and the first page found
        /// for each view model type wins; MvvmCross also matches by name (a FirstPage for a
        /// FirstViewModel), so a page without the interface is never found here.
        /// </summary>
        internal static void Build(IEnumerable<Assembly> assemblies)
        {
            var pages = new Dictionary<Type, Type>();
            foreach (var assembly in assemblies)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                foreach (var type in types)
                {
                    if (type.IsAbstract || type.ContainsGenericParameters || !typeof(Page).IsAssignableFrom(type))
                        continue;
                    var viewModelType = type.GetInterfaces()
                        .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IMvxPage<>))
                        ?.GetGenericArguments()[0];
                    if (viewModelType != null && !pages.ContainsKey(viewModelType))
                        pages[viewModelType] = type;
                }
            }
            _pages = pages;
        }
    }
}
