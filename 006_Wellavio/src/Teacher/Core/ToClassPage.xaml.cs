/*
 * Shows the teacher's classes either as a vertically snapping carousel of tiles or as a plain
 * list, picked by a segmented filter whose index is stored in Settings.ClassListMode. Each control
 * is built once on first use, bound to the view model's ClassList, added to _listContainer, and
 * afterwards only shown or hidden, so switching modes never rebuilds it. A mode bar is parked
 * mostly off-screen once the container first has a width, and the search trigger slides it in and
 * out. A menu turns the view model's commands into an action sheet, and finishing the search entry
 * asks the view model to find a class, scrolling to it in list mode.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Syncfusion.XForms.Buttons;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;

namespace Wellavio.Teacher.Core
{
    [MvxTabbedPagePresentation(TabbedPosition.Tab, Position = TabbedPosition.Tab, WrapInNavigationPage = false)]
    public partial class ToClassPage : ContentPageBase<ToClassViewModel>
    {
        /// <summary>
        /// Starts false to match the off-screen offset that _container_SizeChanged applies.
        /// </summary>
        private bool _isSearchBarVisible = false;
        private Xamarin.Forms.CarouselView _carousel;
        private ListView _list;

        public ToClassPage()
        {
            InitializeComponent();
            // On devices with a top inset, the first row grows to that inset plus 5; otherwise the
            // XAML height stays.
            if (CommonConstant.SafeTopMargin > 0) _container.RowDefinitions[0].Height = CommonConstant.SafeTopMargin + 5;
            LoadListControl(Settings.ClassListMode);
            _filter.SelectedIndex = Settings.ClassListMode;
            // Subscribing after SelectedIndex is set keeps any event from that assignment from
            // reaching the handler and reloading the control just built.
            _filter.SelectionChanged += SfSegmentedControl_SelectionChanged;
            _container.SizeChanged += _container_SizeChanged;
        }

        void LoadListControl(int type)
        {
            // Any mode other than CLASS_LIST_MODE_TILE takes the list template; a missing key
            // leaves template null.
            Resources.TryGetValue(type == ToClassViewModel.CLASS_LIST_MODE_TILE ? "_tileClassItemTemplate" : "_listClassItemTemplate",
                out var resourceTemplate);
            var template = resourceTemplate as DataTemplate;
            if (type == ToClassViewModel.CLASS_LIST_MODE_TILE)
            {
                if (_list != null) _list.IsVisible = false;
                // The template is applied only at creation, so later calls just toggle visibility.
                if (_carousel == null)
                {
                    _carousel = new Xamarin.Forms.CarouselView
                    {
                        ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical)
                        {
                            SnapPointsAlignment = SnapPointsAlignment.Center,
                            SnapPointsType = SnapPointsType.MandatorySingle,
                        },
                        ItemTemplate = template,
                        IsScrollAnimated = true,
                        IsSwipeEnabled = true,
                        VerticalScrollBarVisibility = ScrollBarVisibility.Always,
                        EmptyView = new Grid {BackgroundColor = Color.Transparent},
                        Loop = false,
                    };
                    _carousel.SetBinding(ItemsView.ItemsSourceProperty, "ClassList", BindingMode.OneWay);
                    // Two-way, so swipes write Pos back to the view model and changes to Pos move
                    // the carousel.
                    _carousel.SetBinding(Xamarin.Forms.CarouselView.PositionProperty, "Pos", BindingMode.TwoWay);
                    _listContainer.Children.Add(_carousel);
                }

                _carousel.IsVisible = true;
            }
            else
            {
                if (_carousel != null) _carousel.IsVisible = false;
                if (_list == null)
                {
                    _list = new ListView()
                    {
                        BackgroundColor = Color.Transparent,
                        HasUnevenRows = true,
                        ItemTemplate = template,
                        SeparatorVisibility = SeparatorVisibility.None,
                        SelectionMode = ListViewSelectionMode.None
                    };
                    _list.Margin = new Thickness(10,50,10,10);
                    _list.SetBinding(ListView.ItemsSourceProperty, "ClassList", BindingMode.OneWay);
                    _listContainer.Children.Add(_list);
                }

                _list.IsVisible = true;
            }
        }

        void SfSegmentedControl_SelectionChanged(object sender, Syncfusion.XForms.Buttons.SelectionChangedEventArgs e)
        {
            // Stored before loading so CustomEntry_Completed later reads the current mode.
            Settings.ClassListMode = e.Index;
            LoadListControl(e.Index);
        }

        void SearchTrigger_Tapped(object sender, System.EventArgs e)
        {
            _isSearchBarVisible = !_isSearchBarVisible;
            if (_isSearchBarVisible)
            {
                _triggerText.Text = "\uE760";
                _modeView.TranslateTo(0, 0);
            }
            else
            {
                _triggerText.Text = "\uE761";
                // Moves the bar left by its width minus the trigger's, leaving only the trigger
                // visible; a 300-wide bar with a 40-wide trigger ends at TranslationX -260.
                _modeView.TranslateTo(-_modeView.Width + _searchTrigger.Width, 0);
            }
        }

        /// <summary>
        /// The "+" lists the tab's jobs by the names the app gives them and runs the chosen one's
        /// command; the dean's entry takes the view model's button text (教务管理 or 联系教务长).
        /// </summary>
        async void Menu_Tapped(object sender, System.EventArgs e)
        {
            // Indexer assignment means that if ButtonText equals another key, the later entry's
            // command replaces the earlier one.
            var entries = new Dictionary<string, ICommand>
            {
                ["书库"] = ViewModel.LibraryCommand, ["创建班级"] = ViewModel.AddClassCommand, [ViewModel.ButtonText] = ViewModel.DeanCommand,
                ["扫一扫"] = ViewModel.CodeScanCommand, ["历史"] = ViewModel.HistoryRecordCommand, ["报告"] = ViewModel.ReportCommand,
                ["错题"] = ViewModel.MistakesCommand, ["设置"] = ViewModel.SettingCommand, ["个人信息"] = ViewModel.UserInfoCommand,
            };
            var choice = await ViewModel.DisplayActionSheet(null, "取消", null, entries.Keys.ToArray());
            // Cancel returns its own text, which is no key here, so it runs nothing, as does a
            // null result.
            if (choice != null && entries.TryGetValue(choice, out var command))
                command.Execute(null);
        }

        void _container_SizeChanged(object sender, System.EventArgs e)
        {
            if (_container.Width > 0)
            {
                // Unsubscribed so the offset is applied once, the first time real widths exist;
                // Opacity is raised only after positioning so the bar is not seen in place first.
                _container.SizeChanged -= _container_SizeChanged;
                _modeView.TranslationX = -_modeView.Width + _searchTrigger.Width;
                _modeView.Opacity = 1;
            }
        }

        void CustomEntry_Completed(object sender, System.EventArgs e)
        {
            if (ViewModel != null && !string.IsNullOrEmpty(_searchBar.Text))
            {
                if (ViewModel.SearchClass(_searchBar.Text))
                {
                    // Only list mode scrolls here; in tile mode a successful search triggers no
                    // scroll from this method.
                    if (Settings.ClassListMode == ToClassViewModel.CLASS_LIST_MODE_LIST)
                    {
                        _list?.ScrollTo(ToClassViewModel.SelectedClass, ScrollToPosition.Center, false);
                    }
                }
            }
        }
    }
}
