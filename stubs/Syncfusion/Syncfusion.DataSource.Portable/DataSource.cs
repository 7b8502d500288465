// Stand-in for Syncfusion.DataSource (not served here): filters and groups the items a list shows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using Syncfusion.DataSource.Extensions;

[assembly: InternalsVisibleTo("Syncfusion.SfListView.XForms")]

namespace Syncfusion.DataSource
{
    public class DataSource
    {
        IEnumerable _source;
        readonly Dictionary<object, GroupResult> _groupsByKey = new Dictionary<object, GroupResult>();
        static readonly object NullKey = new object();

        public DataSource()
        {
            GroupDescriptors.CollectionChanged += (s, e) => Refresh();
        }

        public ObservableCollection<GroupDescriptor> GroupDescriptors { get; } = new ObservableCollection<GroupDescriptor>();

        // Setting the filter keeps the shown items; RefreshFilter applies it.
        public Predicate<object> Filter { get; set; }

        // The source items that pass the filter, in source order.
        public IList<object> Items { get; private set; } = new List<object>();

        internal IList<GroupResult> Groups { get; private set; } = new List<GroupResult>();

        // Raised after Items and Groups were computed again.
        internal event EventHandler Changed;

        // The list that owns this data source hands over its ItemsSource here.
        internal IEnumerable Source
        {
            get { return _source; }
            set
            {
                if (_source is INotifyCollectionChanged oldCollection)
                    oldCollection.CollectionChanged -= OnSourceCollectionChanged;
                _source = value;
                if (_source is INotifyCollectionChanged newCollection)
                    newCollection.CollectionChanged += OnSourceCollectionChanged;
                Refresh();
            }
        }

        public void RefreshFilter()
        {
            Refresh();
        }

        void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Refresh();
        }

        internal void Refresh()
        {
            var filter = Filter;
            Items = (_source?.Cast<object>() ?? Enumerable.Empty<object>()).Where(x => filter == null || filter(x)).ToList();

            var groups = new List<GroupResult>();
            // Only the first descriptor with a property name groups the items and any later ones
            // are ignored, unlike Syncfusion's DataSource, which nests one more level of groups
            // for each further descriptor.
            var descriptor = GroupDescriptors.FirstOrDefault(x => !string.IsNullOrEmpty(x.PropertyName));
            if (descriptor != null)
            {
                var seen = new Dictionary<object, GroupResult>();
                foreach (var item in Items)
                {
                    var key = ReadPath(item, descriptor.PropertyName);
                    if (!seen.TryGetValue(key ?? NullKey, out var group))
                    {
                        // A group keeps its expanded state for as long as its key stays in the list.
                        if (!_groupsByKey.TryGetValue(key ?? NullKey, out group))
                            group = new GroupResult(key);
                        group.ItemList.Clear();
                        seen.Add(key ?? NullKey, group);
                        groups.Add(group);
                    }
                    group.ItemList.Add(item);
                }
                _groupsByKey.Clear();
                foreach (var pair in seen)
                    _groupsByKey.Add(pair.Key, pair.Value);
            }
            Groups = groups;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        static object ReadPath(object item, string path)
        {
            foreach (var name in path.Split('.'))
            {
                if (item == null)
                    return null;
                item = item.GetType().GetProperty(name)?.GetValue(item);
            }
            return item;
        }
    }

    public class GroupDescriptor
    {
        public GroupDescriptor()
        {
        }

        public GroupDescriptor(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; set; }
    }
}
