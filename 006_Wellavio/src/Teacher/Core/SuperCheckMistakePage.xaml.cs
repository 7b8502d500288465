/*
 * Code-behind for a page with an index list and a swappable title view: it scrolls the list to a
 * newly selected index and starts a twinkle indicator when the loaded title content is taller than
 * the visible area. Once the view model is set, it listens for index changes and CurrentTitleView
 * changes. Each new title view is hooked to LoadCompleted, initialized and shown, and its load
 * completion calls TwinkleStart. TwinkleStart compares the content height against VisualHeight,
 * which Grid_SizeChanged records.
 */
using System;
using Xamarin.Forms;
using Wellavio.Shared.Core;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Service;
using MvvmCross;
using System.Threading.Tasks;
using Wellavio.Shared;
using Wellavio.Shared.Model;
using System.Linq;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperCheckMistakePage : ContentPageBase<SuperCheckMistakeViewModel>
    {
        public SuperCheckMistakePage()
        {
            this.InitializeComponent();

            // The larger of the two safe margins, plus one, is used on both sides so the title
            // stays centred; for example, left 44 and right 0 give 45 on each side.
            double margin = Math.Max(CommonConstant.SafeLeftMargin, CommonConstant.SafeRightMargin) + 1;
            _titleArea.Margin = new Thickness(margin, 0, margin, 0);
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            if (ViewModel != null)
            {
                ViewModel.IndexChanged += _indexList_SelectionChanged;
                ViewModel.PropertyChanged += _vm_PropertyChanged;
            }
        }

        private async void _indexList_SelectionChanged(int index)
        {
            try
            {
                // Every index change first stops and hides the twinkle, even when no index is
                // selected.
                _twinkleControl.Timer.Stop();
                _twinkleControl.Opacity = 0;
                _twinkleControl.TwinkleSpan = TimeSpan.Zero;
                if (ViewModel != null && ViewModel.SelectedIndex != null)
                {
                    // The scroll is delayed 70 ms and then posted to the main thread.
                    await Task.Delay(70);
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        _indexList.ScrollTo(index, -1, ScrollToPosition.MakeVisible, true);
                    });
                }
            }
            catch (Exception e)
            {
            }
        }

        private void _vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.CurrentTitleView) && ViewModel != null)
            {
                // The outgoing template is unsubscribed so that its later loads no longer start
                // the twinkle.
                TemplateBase old = _titleView.Content as TemplateBase;
                if (old != null)
                {
                    old.LoadCompleted -= Template_LoadCompleted;
                }
                if (ViewModel.CurrentTitleView != null)
                {
                    // Removing the handler before adding it keeps it attached only once if the
                    // same template is set again.
                    ViewModel.CurrentTitleView.LoadCompleted -= Template_LoadCompleted;
                    ViewModel.CurrentTitleView.LoadCompleted += Template_LoadCompleted;
                    ViewModel.CurrentTitleView.Init();
                }
                _titleView.Content = ViewModel.CurrentTitleView;
            }
        }

        private void Template_LoadCompleted()
        {
            if (ViewModel != null)
            {
                TwinkleStart();
            }
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.CloseCommand.Execute(null);
                // Returning true consumes the hardware back press after the view model's close
                // command runs.
                return true;
            }
            return base.OnBackButtonPressed();
        }

        private bool _internal;
        private void Slider_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // The volume follows the slider only while _internal is false.
            if (!_internal)
            {
                AudioPlayerManager.Current.Volume = e.NewValue;
            }
        }

        private void Grid_SizeChanged(object sender, System.EventArgs e)
        {
            if (ViewModel != null)
            {
                Grid grid = sender as Grid;
                // Zero sizes reported before layout are ignored, so VisualHeight keeps its last
                // real value.
                if (grid.Width > 0 && grid.Height > 0)
                {
                    ViewModel.VisualHeight = grid.Height;
                }
            }
        }

        public void TwinkleStart()
        {
            _twinkleControl.Timer.Stop();
            _twinkleControl.Opacity = 0;
            _twinkleControl.TwinkleSpan = TimeSpan.Zero;
            // The timer restarts only when the content overflows; for example, content 800 high
            // with VisualHeight 600 starts it, while 500 leaves the twinkle hidden.
            if (ViewModel.CurrentTitleView.ContentSize.Height > ViewModel.VisualHeight)
            {
                _twinkleControl.Timer.Start();
            }
        }
    }
}
