/*
 * Turns each item of a bound collection into a view and places the views into grid cells left to
 * right, then top to bottom. Every change runs BuildItems: a new ItemsSource, template, column
 * count, row height or column sizing, or any change event from an observable collection.
 * BuildItems clears all children, rows and columns and creates every view again from the template,
 * so views made earlier are never kept or reused.
 */
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    /// <summary>
    /// Lays out one view per item of ItemsSource, made from ItemTemplate, in a grid of
    /// ColumnCount columns filled row by row. Rows are RowHeight high (or as high as their items
    /// when RowHeight is not set); with AutoColumnWidth the columns are as wide as their items,
    /// otherwise they share the width.
    /// </summary>
    public class ListWithGridLayout : Grid
    {
        /// <summary>
        /// Changing the source moves the collection-change subscription from the old collection to
        /// the new one, then rebuilds.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ListWithGridLayout), null,
                propertyChanged: (b, o, n) => ((ListWithGridLayout)b).OnItemsSourceChanged((IEnumerable)o, (IEnumerable)n));

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ListWithGridLayout), null,
                propertyChanged: (b, o, n) => ((ListWithGridLayout)b).BuildItems());

        public static readonly BindableProperty ColumnCountProperty =
            BindableProperty.Create(nameof(ColumnCount), typeof(int), typeof(ListWithGridLayout), 1,
                propertyChanged: (b, o, n) => ((ListWithGridLayout)b).BuildItems());

        /// <summary>
        /// The default of -1 means no fixed height; BuildItems gives rows Auto height for any value
        /// not above 0.
        /// </summary>
        public static readonly BindableProperty RowHeightProperty =
            BindableProperty.Create(nameof(RowHeight), typeof(double), typeof(ListWithGridLayout), -1d,
                propertyChanged: (b, o, n) => ((ListWithGridLayout)b).BuildItems());

        public static readonly BindableProperty AutoColumnWidthProperty =
            BindableProperty.Create(nameof(AutoColumnWidth), typeof(bool), typeof(ListWithGridLayout), false,
                propertyChanged: (b, o, n) => ((ListWithGridLayout)b).BuildItems());

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public int ColumnCount
        {
            get => (int)GetValue(ColumnCountProperty);
            set => SetValue(ColumnCountProperty, value);
        }

        public double RowHeight
        {
            get => (double)GetValue(RowHeightProperty);
            set => SetValue(RowHeightProperty, value);
        }

        public bool AutoColumnWidth
        {
            get => (bool)GetValue(AutoColumnWidthProperty);
            set => SetValue(AutoColumnWidthProperty, value);
        }

        void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            // Detaching from the old collection stops its later changes from rebuilding this
            // layout once it has been replaced.
            if (oldValue is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= OnCollectionChanged;
            if (newValue is INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += OnCollectionChanged;
            BuildItems();
        }

        /// <summary>
        /// Any kind of change, even a single add or move, rebuilds the whole grid rather than
        /// patching it.
        /// </summary>
        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            BuildItems();
        }

        void BuildItems()
        {
            Children.Clear();
            RowDefinitions.Clear();
            ColumnDefinitions.Clear();
            // With no source or no template the grid stays empty after the clear above.
            if (ItemsSource == null || ItemTemplate == null)
                return;
            // A column count below 1 is treated as 1, so the modulo and division below never
            // divide by zero.
            var columns = ColumnCount < 1 ? 1 : ColumnCount;
            for (int c = 0; c < columns; c++)
            {
                ColumnDefinitions.Add(new ColumnDefinition { Width = AutoColumnWidth ? GridLength.Auto : GridLength.Star });
            }
            int index = 0;
            foreach (var item in ItemsSource)
            {
                // A DataTemplateSelector chooses a template for each item; a plain DataTemplate is
                // used for every item.
                var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
                var content = template.CreateContent();
                // A template may yield a ViewCell, whose View is taken; anything else is cast
                // directly to View.
                var view = content is ViewCell cell ? cell.View : (View)content;
                view.BindingContext = item;
                // A new row is added only when an item starts a row. For example, 5 items in 2
                // columns go to (column, row) (0,0), (1,0), (0,1), (1,1) and (0,2), giving 3 rows
                // with the last one half filled.
                if (index % columns == 0)
                {
                    RowDefinitions.Add(new RowDefinition { Height = RowHeight > 0 ? new GridLength(RowHeight) : GridLength.Auto });
                }
                Children.Add(view, index % columns, index / columns);
                index++;
            }
        }
    }
}
