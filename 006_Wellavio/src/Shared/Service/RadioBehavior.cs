/*
 * Turns views into radio choices. Each attached behavior registers itself in a shared static list
 * of weak references, and a tap sets IsChecked. The change handler repaints the view; when the
 * choice becomes checked, it also clears IsChecked on every other live behavior with the same
 * GroupName and then raises Checked. Groups are matched across all attached behaviors in the
 * process, not per page.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Wellavio.Shared.Service
{
    /// <summary>
    /// Makes the view it is attached to one choice of the radio group GroupName: a tap checks it
    /// and unchecks the others of the group, and Checked is raised for the checked one. Data is
    /// the choice's value.
    /// </summary>
    public class RadioBehavior : Behavior<View>
    {
        public static readonly BindableProperty IsCheckedProperty =
            BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(RadioBehavior), false,
                propertyChanged: (b, o, n) => ((RadioBehavior)b).OnIsCheckedChanged());

        public static readonly BindableProperty GroupNameProperty =
            BindableProperty.Create(nameof(GroupName), typeof(string), typeof(RadioBehavior));

        public static readonly BindableProperty DataProperty =
            BindableProperty.Create(nameof(Data), typeof(object), typeof(RadioBehavior));

        /// <summary>
        /// Weak references let behaviors be collected even if they are never detached; dead entries
        /// are pruned on each attach and detach.
        /// </summary>
        static readonly List<WeakReference<RadioBehavior>> Attached = new List<WeakReference<RadioBehavior>>();

        static readonly Color CheckedColor = Color.FromHex("#FFE8A8");

        View _view;
        readonly TapGestureRecognizer _tap = new TapGestureRecognizer();

        public RadioBehavior()
        {
            // Tapping a choice that is already checked sets the same value, so no change handler
            // runs and Checked is not raised again.
            _tap.Tapped += (s, e) => IsChecked = true;
        }

        public event EventHandler Checked;

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        public string GroupName
        {
            get => (string)GetValue(GroupNameProperty);
            set => SetValue(GroupNameProperty, value);
        }

        public object Data
        {
            get => GetValue(DataProperty);
            set => SetValue(DataProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            _view = bindable;
            bindable.GestureRecognizers.Add(_tap);
            lock (Attached)
            {
                Attached.RemoveAll(x => !x.TryGetTarget(out _));
                Attached.Add(new WeakReference<RadioBehavior>(this));
            }
            UpdateLook();
        }

        protected override void OnDetachingFrom(View bindable)
        {
            bindable.GestureRecognizers.Remove(_tap);
            lock (Attached)
            {
                Attached.RemoveAll(x => !x.TryGetTarget(out var b) || b == this);
            }
            _view = null;
            base.OnDetachingFrom(bindable);
        }

        void OnIsCheckedChanged()
        {
            UpdateLook();
            if (!IsChecked)
                return;
            // Other choices are gathered under the lock and unchecked after it, so their change
            // handlers run without the lock held.
            List<RadioBehavior> others = new List<RadioBehavior>();
            lock (Attached)
            {
                foreach (var reference in Attached)
                {
                    // A null GroupName equals another null, so all behaviors without a group act
                    // as one group.
                    if (reference.TryGetTarget(out var other) && other != this && other.GroupName == GroupName)
                        others.Add(other);
                }
            }
            foreach (var other in others)
            {
                // Unchecking another choice only repaints it: its handler returns at the IsChecked
                // test, so the clearing does not cascade.
                other.IsChecked = false;
            }
            // Checked fires after the others are cleared, so its handlers see a single checked
            // choice in the group.
            Checked?.Invoke(this, EventArgs.Empty);
        }

        void UpdateLook()
        {
            // UpdateLook also runs on attach, so a choice already set to checked before attaching
            // shows the highlight.
            if (_view != null)
                _view.BackgroundColor = IsChecked ? CheckedColor : Color.Transparent;
        }
    }
}
