/*
 * Flex layout whose children are rebuilt from ItemsSource. Any change to that bindable property
 * runs UpdateLayout through its property-changed callback. UpdateLayout clears the children and
 * adds each source item, cast to Label, inside one layout batch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    public class FlexLayoutCollectionView : FlexLayout
    {
        /// <summary>
        /// Defaults to an empty sequence, so reading ItemsSource gives an enumerable rather than
        /// null until one is assigned.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
BindableProperty.Create(
"ItemsSource",
typeof(IEnumerable),
typeof(FlexLayoutCollectionView),
Enumerable.Empty<object>(),
BindingMode.OneWay,
null,
(obj, oldVal, newVal) => (obj as FlexLayoutCollectionView).UpdateLayout(),
null,
null,
null);

        public static readonly BindableProperty ItemTemplateProperty =
BindableProperty.Create("ItemTemplate", typeof(DataTemplate), typeof(FlexLayoutCollectionView), null,
BindingMode.OneWay,
null,
null,
null,
null, null);

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set
            {
                if (Equals(ItemsSource, value))
                {
                    return;
                }

                SetValue(ItemsSourceProperty, value);
                OnPropertyChanged();
            }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set
            {
                if (Equals(ItemTemplate, value))
                {
                    return;
                }

                SetValue(ItemTemplateProperty, value);
                OnPropertyChanged();
            }
        }

        public FlexLayoutCollectionView()
        {
        }

        public void UpdateLayout()
        {
            try
            {
                // Batching defers layout until BatchCommit, so the clear and all the adds cost one
                // layout pass. The finally block commits even when an exception is swallowed. One
                // such case is the null reference from enumerating a null ItemsSource, which
                // leaves the layout empty.
                BatchBegin();
                Children.Clear();
                foreach (var data in ItemsSource)
                {
                    Children.Add((data as Label));
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                BatchCommit();
            }
        }
    }
}
