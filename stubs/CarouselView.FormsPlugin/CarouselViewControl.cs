// Stand-in for CarouselView.FormsPlugin (not served here): shows the item view of the current position; a swipe moves it.
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    public enum CarouselViewOrientation
    {
        Horizontal,
        Vertical
    }

    public class CarouselViewControl : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselViewControl), null,
            propertyChanged: (b, o, n) => ((CarouselViewControl)b).ShowPosition());

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(
            nameof(ItemTemplate), typeof(DataTemplate), typeof(CarouselViewControl), null,
            propertyChanged: (b, o, n) => ((CarouselViewControl)b).ShowPosition());

        public static readonly BindableProperty PositionProperty = BindableProperty.Create(
            nameof(Position), typeof(int), typeof(CarouselViewControl), 0, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((CarouselViewControl)b).ShowPosition());

        public CarouselViewControl()
        {
            foreach (var direction in new[] { SwipeDirection.Left, SwipeDirection.Right, SwipeDirection.Up, SwipeDirection.Down })
            {
                var swipe = new SwipeGestureRecognizer { Direction = direction };
                swipe.Swiped += (s, e) => OnSwiped(e.Direction);
                GestureRecognizers.Add(swipe);
            }
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public int Position
        {
            get { return (int)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        /// <summary>
        /// Nothing in this stub reads AnimateTransition or InterPageSpacing, so setting them
        /// changes nothing on screen; in the plugin, they animate the move to a new position and
        /// put a gap between pages.
        /// </summary>
        public bool AnimateTransition { get; set; } = true;

        public int InterPageSpacing { get; set; }

        public bool IsSwipeEnabled { get; set; } = true;

        public CarouselViewOrientation Orientation { get; set; }

        void OnSwiped(SwipeDirection direction)
        {
            if (!IsSwipeEnabled)
                return;
            var horizontal = Orientation == CarouselViewOrientation.Horizontal;
            if (direction == (horizontal ? SwipeDirection.Left : SwipeDirection.Up))
                Position = System.Math.Min(Position + 1, Count() - 1);
            else if (direction == (horizontal ? SwipeDirection.Right : SwipeDirection.Down))
                Position = System.Math.Max(Position - 1, 0);
        }

        int Count() => ItemsSource?.Cast<object>().Count() ?? 0;

        /// <summary>A view item is shown as it is; any other item gets a view from ItemTemplate.</summary>
        void ShowPosition()
        {
            var item = ItemsSource?.Cast<object>().ElementAtOrDefault(Position);
            if (item == null || item is View)
            {
                Content = (View)item;
                return;
            }
            var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
            var view = template?.CreateContent() as View ?? new Label { Text = item.ToString() };
            view.BindingContext = item;
            Content = view;
        }
    }
}

namespace CarouselView.FormsPlugin.Android
{
    /// <summary>The Android renderer's entry point; the device draws Forms views itself.</summary>
    public static class CarouselViewRenderer
    {
        public static void Init()
        {
        }
    }
}
