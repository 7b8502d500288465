/*
 * Circle-shaped radio button built on ShapeView. Mutual exclusion is kept in static lists shared
 * by every instance: defaultGroup holds buttons without a GroupName, and radioGroups holds named
 * groups. The constructor puts each new button in defaultGroup, and a GroupName change moves it
 * from its old list to the new one. Tapping sets IsChecked to true; the change handler unchecks
 * the other members of the group, shows the inner circle, runs CheckedCommand and raises
 * CheckChanged. A button stays in its list until its GroupName changes again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using XFShapeView;

namespace Wellavio.Teacher.Core
{
    public class RadioButton : ShapeView
    {
        /// <summary>
        /// Static, so a button with no GroupName excludes every other ungrouped button in the app,
        /// not just those on the same page.
        /// </summary>
        private static List<RadioButton> defaultGroup = new List<RadioButton>();
        private static Dictionary<string, List<RadioButton>> radioGroups = new Dictionary<string, List<RadioButton>>();

        public static readonly BindableProperty CheckedCommandParameterProperty = BindableProperty.Create(
            nameof(CheckedCommandParameter),
            typeof(object),
            typeof(RadioButton),
            null,
            BindingMode.TwoWay);

        public static readonly BindableProperty CheckedCommandProperty = BindableProperty.Create(
            nameof(CheckedCommand),
            typeof(ICommand),
            typeof(RadioButton),
            null,
            BindingMode.TwoWay);

        public static readonly BindableProperty CheckedColorProperty = BindableProperty.Create(
            nameof(CheckedColor),
            typeof(Color),
            typeof(RadioButton),
            Color.Default,
            BindingMode.TwoWay);

        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(
            nameof(IsChecked),
            typeof(bool),
            typeof(RadioButton),
            false,
            BindingMode.TwoWay,
            propertyChanged: OnIsCheckedChanged);

        public static readonly BindableProperty GroupNameProperty = BindableProperty.Create(
            nameof(GroupName),
            typeof(string),
            typeof(RadioButton),
            null,
            BindingMode.TwoWay,
            propertyChanged: OnGroupNameChanged);

        public event EventHandler<bool> CheckChanged;

        public object CheckedCommandParameter
        {
            get
            {
                return GetValue(CheckedCommandParameterProperty);
            }
            set
            {
                if (object.Equals(CheckedCommandParameter, value))
                    return;
                SetValue(CheckedCommandParameterProperty, value);
                OnPropertyChanged(nameof(CheckedCommandParameter));
            }
        }

        public ICommand CheckedCommand
        {
            get
            {
                return (ICommand)GetValue(CheckedCommandProperty);
            }
            set
            {
                if (object.Equals(CheckedCommand, value))
                    return;
                SetValue(CheckedCommandProperty, value);
                OnPropertyChanged(nameof(CheckedCommand));
            }
        }

        public Color CheckedColor
        {
            get
            {
                return (Color)GetValue(CheckedColorProperty);
            }
            set
            {
                if (CheckedColor == value)
                    return;
                SetValue(CheckedColorProperty, value);
                OnPropertyChanged(nameof(CheckedColor));
            }
        }

        public bool IsChecked
        {
            get
            {
                return (bool)GetValue(IsCheckedProperty);
            }
            set
            {
                if (IsChecked == value)
                    return;
                SetValue(IsCheckedProperty, value);
                OnPropertyChanged(nameof(IsChecked));
            }
        }

        /// <summary>
        /// Example: A, B and C are in group "g" and A is checked. Checking B sets A.IsChecked to
        /// false, whose own handler clears A's content and raises A's CheckChanged(false). Only
        /// then does B show its mark, run its command and raise CheckChanged(true).
        /// </summary>
        private static void OnIsCheckedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var rb = (RadioButton)bindable;
            if ((bool)newValue)
            {
                var groupName = rb.GroupName;
                List<RadioButton> group;
                if (string.IsNullOrEmpty(groupName))
                    group = defaultGroup;
                else
                    group = radioGroups[groupName];

                foreach (var item in group)
                {
                    // Skipping the button itself keeps the loop from unchecking the button being
                    // checked.
                    if (item != rb)
                        item.IsChecked = false;
                }

                // The filled inner circle placed as Content is the only visual sign of the checked
                // state.
                rb.Content = rb._innerCircle;

                // The command runs only if CanExecute accepts the same parameter that Execute
                // receives.
                if (rb.CheckedCommand != null && rb.CheckedCommand.CanExecute(rb.CheckedCommandParameter))
                {
                    rb.CheckedCommand.Execute(rb.CheckedCommandParameter);
                }

                rb.CheckChanged?.Invoke(rb, true);
            }
            else
            {
                rb.Content = null;
                rb.CheckChanged?.Invoke(rb, false);
            }
        }

        public string GroupName
        {
            get
            {
                return (string)GetValue(GroupNameProperty);
            }
            set
            {
                if (string.Equals(GroupName, value, StringComparison.Ordinal))
                    return;
                SetValue(GroupNameProperty, value);
                OnPropertyChanged(nameof(GroupName));
            }
        }

        private static void OnGroupNameChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var radioButton = (RadioButton)bindable;
            var oldName = (string)oldValue;
            var newName = (string)newValue;

            // An empty old name means the button sits in defaultGroup, where the constructor put
            // it.
            if (string.IsNullOrEmpty(oldName))
            {
                defaultGroup.Remove(radioButton);
            }
            else
            {
                var group = radioGroups[oldName];
                group.Remove(radioButton);
                // Dropping an emptied group keeps names that are no longer used from piling up in
                // the dictionary.
                if (group.Count == 0)
                    radioGroups.Remove(oldName);
            }

            // Example: changing "" to "g" removes the button from defaultGroup, creates list "g"
            // if it is missing, and adds the button to it.
            if (string.IsNullOrEmpty(newName))
            {
                defaultGroup.Add(radioButton);
            }
            else
            {
                List<RadioButton> group = null;
                if (radioGroups.ContainsKey(newName))
                {
                    group = radioGroups[newName];
                }
                else
                {
                    group = new List<RadioButton>();
                    radioGroups.Add(newName, group);
                }
                group.Add(radioButton);
            }
        }

        private TapGestureRecognizer tapRecognizer;
        private ShapeView _innerCircle;

        public RadioButton()
        {
            ShapeType = ShapeType.Circle;
            BorderWidth = 2;

            // The inner circle is created once and reused: it is swapped in as Content when
            // checked and removed when unchecked.
            _innerCircle = new ShapeView { ShapeType = ShapeType.Circle, BorderWidth = 0, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
            // Binding the inner circle's Color to CheckedColor makes a change of CheckedColor
            // recolor the mark at once.
            _innerCircle.SetBinding(ColorProperty, new Binding("CheckedColor", BindingMode.TwoWay, source: this));
            tapRecognizer = new TapGestureRecognizer();
            tapRecognizer.Tapped += OnTapRecognizerTapped;
            GestureRecognizers.Add(tapRecognizer);
            // A new button has no GroupName yet, so it starts in the shared default group.
            defaultGroup.Add(this);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // The inner circle fills the larger side minus both borders and a 4-unit gap. For
            // example, 30×30 with BorderWidth 2 gives 30 − 4 − 4 = 22.
            if (width > 0 || height > 0)
            {
                _innerCircle.HeightRequest = _innerCircle.WidthRequest = Math.Max(width, height) - BorderWidth * 2 - 4;
            }
        }

        /// <summary>
        /// Tapping only ever checks the button; tapping a checked button changes nothing because of
        /// the IsChecked guard.
        /// </summary>
        private void OnTapRecognizerTapped(object sender, EventArgs args)
        {
            this.IsChecked = true;
        }
    }
}
