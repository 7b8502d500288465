// Stand-in for Syncfusion.SfRadialMenu.XForms (not served here): a centre button that opens and closes a column of the item views.
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Syncfusion.SfRadialMenu.XForms
{
    public enum LayoutType { Default, Custom }

    public class SfRadialMenu : ContentView
    {
        readonly Button _centerButton = new Button();
        readonly StackLayout _itemsLayout = new StackLayout { IsVisible = false };
        bool _isOpen;
        string _text, _backText, _fontFamily, _backFontFamily;

        public SfRadialMenu()
        {
            _centerButton.Clicked += (s, e) =>
            {
                if (_isOpen)
                    Close();
                else
                    Open();
            };
            Items.CollectionChanged += (s, e) =>
            {
                _itemsLayout.Children.Clear();
                foreach (var item in Items)
                    if (item.View != null)
                        _itemsLayout.Children.Add(item.View);
            };
            // The items sit in a column under the button, unlike Syncfusion's SfRadialMenu, which
            // spreads them around a rim that encircles the centre button.
            Content = new StackLayout { Children = { _centerButton, _itemsLayout } };
        }

#pragma warning disable CS0067 // dragging needs a touch screen, so it is never raised here
        public event EventHandler<DragEndEventArgs> DragEnd;
#pragma warning restore CS0067
        public event EventHandler<OpenedEventArgs> Opened;
        public event EventHandler<ClosedEventArgs> Closed;

        public ObservableCollection<SfRadialMenuItem> Items { get; } = new ObservableCollection<SfRadialMenuItem>();
        /// <summary>
        /// These position, animation, rotation, rim and segment settings are stored but nothing
        /// here reads them, whereas the real menu uses them to place, draw and animate itself.
        /// </summary>
        public Point Point { get; set; }
        public double AnimationDuration { get; set; }
        public bool IsDragEnabled { get; set; }
        public bool EnableCenterButtonAnimation { get; set; }
        public bool EnableRotation { get; set; }
        public LayoutType LayoutType { get; set; }
        public Color RimColor { get; set; }
        public Color SelectionColor { get; set; }
        public double RimRadius { get; set; }
        public double CenterButtonRadius { get; set; }
        public int VisibleSegmentsCount { get; set; }
        public Color CenterButtonBorderColor { get { return _centerButton.BorderColor; } set { _centerButton.BorderColor = value; } }
        public Color CenterButtonBackgroundColor { get { return _centerButton.BackgroundColor; } set { _centerButton.BackgroundColor = value; } }
        public double CenterButtonFontSize { get { return _centerButton.FontSize; } set { _centerButton.FontSize = value; } }
        public string CenterButtonText { get { return _text; } set { _text = value; ShowCenterButton(); } }
        public string CenterButtonBackText { get { return _backText; } set { _backText = value; ShowCenterButton(); } }
        public string CenterButtonFontFamily { get { return _fontFamily; } set { _fontFamily = value; ShowCenterButton(); } }
        public string CenterButtonBackFontFamily { get { return _backFontFamily; } set { _backFontFamily = value; ShowCenterButton(); } }

        public void Close()
        {
            if (!_isOpen)
                return;
            _isOpen = false;
            _itemsLayout.IsVisible = false;
            ShowCenterButton();
            Closed?.Invoke(this, new ClosedEventArgs());
        }

        void Open()
        {
            _isOpen = true;
            _itemsLayout.IsVisible = true;
            ShowCenterButton();
            Opened?.Invoke(this, new OpenedEventArgs());
        }

        void ShowCenterButton()
        {
            _centerButton.Text = _isOpen ? CenterButtonBackText : CenterButtonText;
            _centerButton.FontFamily = _isOpen ? CenterButtonBackFontFamily : CenterButtonFontFamily;
        }
    }

    public class SfRadialMenuItem
    {
        public View View { get; set; }
        public double ItemWidth { get; set; }
        public double ItemHeight { get; set; }
        public int SegmentIndex { get; set; }
    }

    public class DragEndEventArgs : EventArgs
    {
        public Point NewValue { get; set; }
    }

    public class OpenedEventArgs : EventArgs
    {
    }

    public class ClosedEventArgs : EventArgs
    {
    }
}
