// Stand-in for Syncfusion.XForms.Expander (not served here): a header that shows or hides the content when tapped.
using System;
using Xamarin.Forms;

namespace Syncfusion.XForms.Expander
{
    public enum HeaderIconPosition { Start, End, None }

    public enum DynamicSizeMode { None, Content, ContentHeight, ContentWidth }

    public enum AnimationEasing { Linear, SinIn, SinOut, SinInOut }

    [ContentProperty(nameof(Content))]
    public class SfExpander : ContentView
    {
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(View), typeof(SfExpander), null,
            propertyChanged: (b, o, n) => ((SfExpander)b).OnHeaderChanged((View)n));
        public static readonly new BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(SfExpander), null,
            propertyChanged: (b, o, n) => ((SfExpander)b)._content.Content = (View)n);
        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(SfExpander), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfExpander)b).OnIsExpandedChanged((bool)n));
        public static readonly BindableProperty HeaderBackgroundColorProperty = BindableProperty.Create(nameof(HeaderBackgroundColor), typeof(Color), typeof(SfExpander), Color.Default,
            propertyChanged: (b, o, n) => ((SfExpander)b)._header.BackgroundColor = (Color)n);

        readonly ContentView _header = new ContentView();
        readonly ContentView _content = new ContentView { IsVisible = false };

        public SfExpander()
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => IsExpanded = !IsExpanded;
            // Only the given header view is shown, with no expand icon, unlike Syncfusion's
            // SfExpander, which draws an icon in the header by default.
            _header.GestureRecognizers.Add(tap);
            base.Content = new StackLayout { Spacing = 0, Children = { _header, _content } };
        }

        public event EventHandler Expanded;
        public event EventHandler Collapsed;

        public View Header { get { return (View)GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }
        public new View Content { get { return (View)GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }
        public bool IsExpanded { get { return (bool)GetValue(IsExpandedProperty); } set { SetValue(IsExpandedProperty, value); } }
        public Color HeaderBackgroundColor { get { return (Color)GetValue(HeaderBackgroundColorProperty); } set { SetValue(HeaderBackgroundColorProperty, value); } }

        // Icon, sizing and animation settings of the real control; kept but nothing acts on them here.
        public HeaderIconPosition HeaderIconPosition { get; set; }
        public DynamicSizeMode DynamicSizeMode { get; set; }
        public AnimationEasing AnimationEasing { get; set; }

        void OnHeaderChanged(View header)
        {
            _header.Content = header;
        }

        void OnIsExpandedChanged(bool expanded)
        {
            _content.IsVisible = expanded;
            if (expanded)
                Expanded?.Invoke(this, EventArgs.Empty);
            else
                Collapsed?.Invoke(this, EventArgs.Empty);
        }
    }
}
