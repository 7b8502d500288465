/*
 * Drives an exercise screen whose view model supplies a title view template and a selected index.
 * When the view model reports a new CurrentTitleView, the page moves its LoadCompleted handler
 * from the old template to the new one, initializes it and shows it. Once it loads, the twinkle
 * indicator runs only if the content is taller than the visible height that Grid_SizeChanged
 * stores in the view model. A tap toggles a volume slider tied to the shared audio player volume,
 * and the back button is routed to the view model's close command.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExercisePage : ContentPageBase<ExerciseViewModel>
    {
        /// <summary>
        /// Set while the slider is filled from the player's volume, so Slider_ValueChanged does not
        /// write that same value back to the player.
        /// </summary>
        bool _internal = false;
        
        public ExercisePage()
        {
            InitializeComponent();
            // The larger safe-area margin is used on both sides, e.g. top 44 and bottom 34 give 44
            // left and right.
            double margin = Math.Max(CommonConstant.SafeTopMargin, CommonConstant.SafeBottomMargin);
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

        void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            volumeController.IsVisible = !volumeController.IsVisible;
            if (volumeController.IsVisible)
            {
                this._internal = true;
                slider.Value = AudioPlayerManager.Current.Volume;
                this._internal = false;
            }
        }

        void _vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CurrentTitleView")
            {
                if (ViewModel != null)
                {
                    var template = _titleView.Content as TemplateBase;
                    if (template != null)
                    {
                        // Unhook the template being replaced so its late load cannot restart the
                        // twinkle.
                        template.LoadCompleted -= Template_LoadCompleted;
                    }
                    if (ViewModel.CurrentTitleView != null)
                    {
                        // Removing before adding keeps a single subscription when the same
                        // template is set again.
                        ViewModel.CurrentTitleView.LoadCompleted -= Template_LoadCompleted;
                        ViewModel.CurrentTitleView.LoadCompleted += Template_LoadCompleted;
                        // Init runs after the handler is attached, so its load completion is not
                        // missed.
                        ViewModel.CurrentTitleView.Init();
                    }
                    _titleView.Content = ViewModel.CurrentTitleView;
                }
            }
        }

        void Template_LoadCompleted()
        {
            if (ViewModel != null)
                TwinkleStart();
        }

        async void _indexList_SelectionChanged(int index)
        {
            if (ViewModel != null && ViewModel.SelectedItem != null)
            {
                // A selection change stops and hides the twinkle until the next template load
                // restarts it.
                _twinkleControl.Timer.Stop();
                _twinkleControl.Opacity = 0.0;
                _twinkleControl.TwinkleSpan = TimeSpan.Zero;

                await Task.Delay(70);
            }
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                // Returning true suppresses the default back navigation and leaves closing to the
                // command.
                return true;
            }
            else
                return base.OnBackButtonPressed();
        }

        async void Slider_DragCompleted(object sender, System.EventArgs e)
        {
            await volumeController.FadeTo(0.0, 400);
            volumeController.IsVisible = false;
            // Opacity is restored after hiding so the next tap shows the control fully opaque.
            volumeController.Opacity = 1.0;
        }

        void Slider_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (!this._internal)
                AudioPlayerManager.Current.Volume = e.NewValue;
        }

        void Grid_SizeChanged(object sender, EventArgs e)
        {
            if (ViewModel != null)
            {
                var container = sender as Grid;
                // Zero sizes, as before the first layout pass, are skipped so VisualHeight keeps
                // its last real value.
                if (container.Width > 0 && container.Height > 0)
                {
                    ViewModel.VisualHeight = container.Height;
                }
            }
        }

        public void TwinkleStart()
        {
            _twinkleControl.Timer.Stop();
            _twinkleControl.Opacity = 0.0;
            _twinkleControl.TwinkleSpan = TimeSpan.Zero;
            // A content height of 900 against a visual height of 600 starts the timer, while 500
            // leaves it stopped and invisible.
            if (ViewModel.CurrentTitleView.ContentSize.Height > ViewModel.VisualHeight)
            {
                _twinkleControl.Timer.Start();
            }
        }
    }
}
