/*
 * Hosts a homework tab that builds one view per sub view model and shows the one matching the view
 * model's SelectedHomeworkVM in _contentView. OnViewModelSet builds the views through the
 * _titleListSelector template selector, and each selected item's TAG picks its view by index. A
 * confirm checkbox mirrors the selected item; a user tick writes back IsSelected and, when
 * checked, asks the view model to move on. The _internal flag keeps code-driven checkbox changes,
 * including the SendData reset callback, from reaching that write-back.
 */
using MvvmCross.Binding.BindingContext;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using MvvmCross.Logging;
using MvvmCross.Views;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Wellavio.Shared.Control;

namespace Wellavio.Teacher.Core
{
    [MvxTabbedPagePresentation(TabbedPosition.Tab, Position = TabbedPosition.Tab, Animated = false, NoHistory = true, WrapInNavigationPage = false)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeworkPage : ContentPageBase<HomeworkViewModel>
    {
        /// <summary>
        /// Filled in SubViewModels order, so a TAG must be a valid index into this list.
        /// </summary>
        private List<View> _subViews = new List<View>();
        /// <summary>
        /// True while code sets _chkConfirm, so _chkConfirm_CheckedChanged ignores those changes.
        /// </summary>
        private Boolean _internal = false;

        public HomeworkPage()
        {
            InitializeComponent();
            // Adds 5 to the safe top margin for the first row, e.g. a margin of 44 gives an
            // absolute height of 49.
            if (CommonConstant.SafeTopMargin > 0) _main.RowDefinitions[0].Height = new GridLength(CommonConstant.SafeTopMargin + 5, GridUnitType.Absolute);
            _main.SizeChanged += _main_SizeChanged;
            SendData.DidReset = SendDataReset;
        }

        private void _main_SizeChanged(object sender, EventArgs e)
        {
            // Shows the first sub view on the first size change after the views exist, then
            // unsubscribes so this runs once.
            if (_contentView.Content == null && _subViews.Count > 0)
            {
                _main.SizeChanged -= _main_SizeChanged;
                _contentView.Content = _subViews[0];
            }
        }

        private void ColorChangableButton_SizeChanged(object sender, EventArgs e)
        {
            if (_workType.Height > 0 && _workType.Width > 0)
            {
                // Gives all three images one square size from _workType's height, recomputed on
                // each size change.
                _imgWb.WidthRequest = _imgWb.HeightRequest = _imgDi.HeightRequest = _imgDi.WidthRequest = _imgMi.HeightRequest = _imgMi.WidthRequest = Math.Sin(45) * (_workType.Height) - 3;
            }
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            // Clears previous views first, so a replaced view model never shows stale content.
            _contentView.Content = null;
            _subViews.Clear();
            if (ViewModel != null)
            {
                var selectors = Resources["_titleListSelector"] as DataTemplateSelector;
                foreach (HomeworkPageSubViewModel item in ViewModel.SubViewModels)
                {
                    var template = selectors.SelectTemplate(item, null);
                    var dataView = template.CreateContent() as View;
                    dataView.BindingContext = item;
                    _subViews.Add(dataView);
                }
                ViewModel.PropertyChanged += _vm_PropertyChanged;
            }
        }

        private void _vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var vm = ViewModel;
            if (e.PropertyName == nameof(vm.SelectedHomeworkVM) && ViewModel != null && vm.SelectedHomeworkVM != null)
            {
                _internal = true;
                _chkConfirm.IsChecked = vm.SelectedHomeworkVM != null && vm.SelectedHomeworkVM.IsEnabled && vm.SelectedHomeworkVM.IsSelected;
                _internal = false;
                // Throws if TAG is outside the range of _subViews.
                _contentView.Content = _subViews[vm.SelectedHomeworkVM.TAG];
            }
        }

        private void _chkConfirm_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            if (_internal) return;
            var vm = ViewModel;
            if (ViewModel != null && vm.SelectedHomeworkVM != null && vm.SelectedHomeworkVM.IsEnabled)
            {
                // A disabled or missing selected item leaves IsSelected unchanged.
                vm.SelectedHomeworkVM.IsSelected = e.Value;
                if (e.Value)
                {
                    vm.ConfrimHomeworkAndToNext();
                }
            }
        }

        private void ConfirmTapped(object sender, EventArgs e)
        {
            // Flipping IsChecked raises CheckedChanged, so tapping follows the same path as
            // ticking the box.
            _chkConfirm.IsChecked = !_chkConfirm.IsChecked;
        }

        /// <summary>
        /// Called through SendData.DidReset to untick the box without touching the view model.
        /// </summary>
        private void SendDataReset()
        {
            _internal = true;
            _chkConfirm.IsChecked = false;
            _internal = false;
        }
    }
}
