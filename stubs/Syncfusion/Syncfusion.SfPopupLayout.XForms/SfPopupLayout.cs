// Stand-in for Syncfusion.XForms.PopupLayout (not served here): a layout that shows its popup over its content until dismissed.
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Syncfusion.XForms.PopupLayout
{
    public enum AnimationMode { Zoom, Fade, SlideOnLeft, SlideOnRight, SlideOnTop, SlideOnBottom, None }

    // The content and the open popup share one grid cell, the popup added last so it lies on top.
    [ContentProperty(nameof(Content))]
    public class SfPopupLayout : Grid
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(SfPopupLayout), null,
            propertyChanged: (b, o, n) => ((SfPopupLayout)b).OnContentChanged((View)o, (View)n));
        public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(SfPopupLayout), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => { if ((bool)n) ((SfPopupLayout)b).Show(); else ((SfPopupLayout)b).Dismiss(); });

        View _popup;

        public event EventHandler Closed;

        public View Content { get { return (View)GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }
        public bool IsOpen { get { return (bool)GetValue(IsOpenProperty); } set { SetValue(IsOpenProperty, value); } }
        public PopupView PopupView { get; set; } = new PopupView();

        public void Show()
        {
            if (_popup != null)
                return;
            var popupView = PopupView ?? new PopupView();
            var stack = new StackLayout { Spacing = 0 };
            if (popupView.ShowHeader && popupView.HeaderTemplate != null)
                stack.Children.Add((View)popupView.HeaderTemplate.CreateContent());
            if (popupView.ContentTemplate?.CreateContent() is View content)
                stack.Children.Add(content);
            if (popupView.ShowFooter)
                stack.Children.Add(popupView.FooterTemplate?.CreateContent() as View ?? CreateFooter(popupView));

            var frame = new Frame
            {
                Content = stack,
                Padding = 0,
                HasShadow = popupView.PopupStyle?.HasShadow ?? false,
                BorderColor = popupView.PopupStyle?.BorderColor ?? Color.Default,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            // A tap beside the popup closes it.
            var overlay = new ContentView { Content = frame, BackgroundColor = Color.FromRgba(0, 0, 0, 0.4) };
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => Dismiss();
            overlay.GestureRecognizers.Add(tap);

            _popup = overlay;
            Children.Add(overlay);
            IsOpen = true;
        }

        public void Show(bool isFullScreen)
        {
            // isFullScreen is ignored and the popup opens as the same centred overlay, whereas
            // Syncfusion's SfPopupLayout fills the screen when it is true.
            Show();
        }

        public void ShowAtTouchPoint()
        {
            // The popup opens centred here, whereas Syncfusion places it at the point last
            // touched.
            Show();
        }

        public void Dismiss()
        {
            if (_popup == null)
                return;
            Children.Remove(_popup);
            _popup = null;
            IsOpen = false;
            Closed?.Invoke(this, EventArgs.Empty);
        }

        View CreateFooter(PopupView popupView)
        {
            var decline = new Button { Text = "Decline" };
            decline.Clicked += (s, e) => { Run(popupView.DeclineCommand); Dismiss(); };
            var accept = new Button { Text = "Accept" };
            accept.Clicked += (s, e) => { Run(popupView.AcceptCommand); Dismiss(); };
            return new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.End, Children = { decline, accept } };
        }

        static void Run(ICommand command)
        {
            if (command != null && command.CanExecute(null))
                command.Execute(null);
        }

        void OnContentChanged(View oldContent, View newContent)
        {
            if (oldContent != null)
                Children.Remove(oldContent);
            if (newContent != null)
                Children.Insert(0, newContent);
        }
    }

    public class PopupView
    {
        public DataTemplate ContentTemplate { get; set; }
        public DataTemplate HeaderTemplate { get; set; }
        public DataTemplate FooterTemplate { get; set; }
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public ICommand AcceptCommand { get; set; }
        public ICommand DeclineCommand { get; set; }
        /// <summary>
        /// Only stored: this stub shows and dismisses the popup without animation, whereas
        /// Syncfusion animates it in this mode.
        /// </summary>
        public AnimationMode AnimationMode { get; set; }
        public PopupStyle PopupStyle { get; set; } = new PopupStyle();
    }

    public class PopupStyle
    {
        public Color BorderColor { get; set; } = Color.Default;
        public bool HasShadow { get; set; }
    }
}
