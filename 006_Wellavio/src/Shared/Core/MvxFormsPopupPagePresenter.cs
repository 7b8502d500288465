/*
 * Extends the MvvmCross Forms page presenter so that pages from the popup plugin take part in
 * navigation. Registering the popup presentation attribute routes show requests to ShowPopupPage,
 * which builds the page through the base presenter and pushes it onto the plugin's popup stack.
 * Close requests pop the top popup, and removal by view model searches that same stack. The page
 * tree and CloseAllModals both take open popups into account, with popups placed ahead of the
 * regular pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Forms.Presenters;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Attributes;
using MvvmCross.ViewModels;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Wellavio.Shared.Core
{
    public class MvxFormsPopupPagePresenter : MvxFormsPagePresenter
    {
        /// <summary>
        /// Popups come first: with one popup open over a two-page navigation tree, the result has
        /// three entries and the popup at index 0.
        /// </summary>
        public override Page[] CurrentPageTree
        {
            get
            {
                var defaultTree = base.CurrentPageTree;
                if (PopupNavigation.Instance.PopupStack.Count > 0)
                {
                    var tree = new List<Page>();

                    tree.AddRange(PopupNavigation.Instance.PopupStack);
                    tree.AddRange(defaultTree);
                    return tree.ToArray();
                }
                return defaultTree;
            }
        }

        public MvxFormsPopupPagePresenter(IMvxFormsViewPresenter platformPresenter) : base(platformPresenter)
        {
        }

        public override void RegisterAttributeTypes()
        {
            // The base registration runs first, so the standard attributes keep their actions
            // alongside the popup one.
            base.RegisterAttributeTypes();

            AttributeTypesToActionsDictionary.Register<MvxPopupPagePresentationAttribute>(ShowPopupPage
                , ClosePopupPage);
        }

        public virtual async Task<bool> ShowPopupPage(Type view, MvxPopupPagePresentationAttribute attribute,
            MvxViewModelRequest request)
        {
            // Views that do not derive from PopupPageBase are not shown, yet the method still
            // reports true.
            if (view.IsSubclassOf(typeof(PopupPageBase)))
            {
                // The page is created by the base presenter and cast, then pushed with the
                // animation flag taken from the attribute.
                var page = (await CloseAndCreatePage(view, request, attribute, false) as PopupPageBase);

                await PopupNavigation.Instance.PushAsync(page, attribute.Animated);
            }
            return true;
        }

        public virtual async Task<bool> ClosePopupPage(IMvxViewModel viewModel,
            MvxPopupPagePresentationAttribute attribute)
        {
            // Only PopupNavigateViewModelBase view models are handled here. PopAsync removes
            // whichever popup is on top, and any exception it throws is caught and discarded.
            if (viewModel is PopupNavigateViewModelBase)
            {
                try
                {
                    await PopupNavigation.Instance.PopAsync(attribute.Animated);
                }
                catch
                {

                }
                return true;
            }

            return false;
        }

        protected override bool RemoveByViewModel(
            INavigation navigation,
            Type viewModelToRemove)
        {
            // The match is on the exact view-model type, so only the first popup whose view model
            // has that type is removed. RemovePageAsync is not awaited, and true is returned at
            // once.
            if (viewModelToRemove.IsSubclassOf(typeof(PopupNavigateViewModelBase)))
            {
                var page = PopupNavigation.Instance.PopupStack.OfType<IMvxPage>().FirstOrDefault(view => view.ViewModel.GetType() == viewModelToRemove) as PopupPageBase;

                if (page != null)
                {
                    PopupNavigation.Instance.RemovePageAsync(page, false);
                    return true;
                }

                return false;
            }

            return base.RemoveByViewModel(navigation, viewModelToRemove);
        }

        public override Task CloseAllModals(bool animate = false)
        {
            // PopAllPopupsAsync is async void, so the base modal close starts without waiting for
            // the popups to finish closing.
            PopAllPopupsAsync(animate);
            return base.CloseAllModals(animate);
        }

        private async void PopAllPopupsAsync(bool animate = false)
        {
            try
            {
                // Any failure while popping, including a null popup service, ends in the empty
                // catch.
                await PopupNavigation.Instance?.PopAllAsync(animate);
            }
            catch
            {

            }

        }

    }
}
