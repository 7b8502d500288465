/*
 * Hosts the class detail screen with a student list and a draggable radial menu whose position is
 * saved in Settings as an "x,y" string. The constructor restores the saved position, or centers
 * the menu once the main grid first gets a size. Each drag end clamps the point, saves it and
 * keeps it in `_menuLastPos`. Opening slides the menu so its rim fits inside `_main`, and closing
 * slides it back to `_menuLastPos`. Taps on menu items route by StyleId to view model commands.
 */
using System;
using System.Linq;
using MvvmCross.Forms.Presenters.Attributes;
using Syncfusion.ListView.XForms;
using Syncfusion.SfRadialMenu.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Wellavio.Shared;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class DetailedClassPage : ContentPageBase<DetailedClassViewModel>
    {
        /// <summary>
        /// Size given to the Subscribe item that is added on Android only.
        /// </summary>
        const double MENU_ITEM_WIDTH = 68;
        const double MENU_ITEM_HEIGHT = 30;

        /// <summary>
        /// Resting, clamped position of the menu. Opening animates away from it without changing
        /// it, so closing can animate back to it.
        /// </summary>
        Point _menuLastPos;

        public DetailedClassPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            _main.Margin = new Thickness(0, CommonConstant.SafeTopMargin, 0, 0);

            // Written by `_menu_DragEnd`. When empty, the menu is centered after the first layout
            // instead.
            var menuPos = Settings.RadialMenuPosition;
            if (string.IsNullOrEmpty(menuPos))
            {
                _main.SizeChanged += Grid_SizeChanged;
            }
            else
            {
                try
                {
                    var strs = menuPos.Split(',');
                    Point reviewPoint = new Point(Double.Parse(strs[0]), Double.Parse(strs[1]));
                    _menu.Point = _menuLastPos = reviewPoint;
                    // Reuses the drag-end clamp on the restored point. If the menu has no size
                    // yet, that handler returns early and the point stays as restored.
                    _menu_DragEnd(_menu, new DragEndEventArgs { NewValue = reviewPoint });
                }
                catch
                {
                    // A parse failure, or a string with no comma (index out of range), falls back
                    // to centering.
                    _main.SizeChanged += Grid_SizeChanged;
                }
            }
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            if (ViewModel != null && Device.RuntimePlatform == Device.Android)
            {
                // The StyleId "Subscribe" makes `MenuItem_Tapped` route this item to
                // `BatchSubscribeCommand`.
                ColorChangableButton button = new ColorChangableButton { Style = Resources["menuItemContainerStyle"] as Style, StyleId = "Subscribe" };
                button.Content = new Label { Text = "订阅", Style = Resources["menuItemContentStyle"] as Style };
                button.Tapped += MenuItem_Tapped;
                SfRadialMenuItem item = new SfRadialMenuItem { ItemWidth = MENU_ITEM_WIDTH, ItemHeight = MENU_ITEM_HEIGHT, View = button, SegmentIndex = 19 };
                _menu.Items.Add(item);
            }
        }

        void SfListView_SwipeStarted(object sender, Syncfusion.ListView.XForms.SwipeStartedEventArgs e)
        {
            // Rows flagged `IsAdd` cannot be swiped. `e.ItemIndex` indexes `StudentList` directly.
            if (ViewModel.StudentList[e.ItemIndex].IsAdd)
            {
                e.Cancel = true;
            }
        }
    
        void Ring_Tapped(object sender, EventArgs e)
        {
            listView.ResetSwipe(false);
        }

        void Grid_SizeChanged(object sender, EventArgs e)
        {
            if (sender is Grid grid)
            {
                if (grid.Height > 0 && grid.Width > 0)
                {
                    // Detaches on the first non-zero size, so later resizes never move the menu.
                    _main.SizeChanged -= Grid_SizeChanged;

                    // Example on Android: height 600 and RimRadius 100 give 300 - 100 - 10 = 190.
                    double tY = Device.RuntimePlatform == Device.Android ? grid.Height / 2 - _menu.RimRadius - 10 : grid.Height / 2 - 80;
                    _menu.Point = _menuLastPos = new Point(grid.Width / 2 - _menu.CenterButtonRadius - 10, tY);
                }
            }
        }

        void MenuItem_Tapped(object sender, EventArgs e)
        {
            if (sender is View view && ViewModel != null)
            {
                System.Windows.Input.ICommand command = null;
                // An unknown StyleId leaves the command null, so nothing runs, but the menu still
                // closes.
                switch (view.StyleId)
                {
                    case "Delete": command = ViewModel.DeleteClassCommand; break;
                    case "Rename": command = ViewModel.RenameClassCommand; break;
                    case "Transfer": command = ViewModel.TransferClassCommand; break;
                    case "Upgrade": command = ViewModel.UpgradeClassCommand; break;
                    case "Subscribe": command = ViewModel.BatchSubscribeCommand; break;
                    case "Mistake": command = ViewModel.MistakesCommand; break;
                    case "History": command = ViewModel.HistoryRecordCommand; break;
                    case "Report": command = ViewModel.ReportCommand; break;
                }
                if (command != null)
                {
                    command.Execute(null);
                }
            }
            _menu.Close();
        }

        protected override bool OnBackButtonPressed()
        {
            if(ViewModel != null)
            {
                // Returning true consumes the back press so that `BackCommand` alone handles
                // navigation.
                ViewModel.BackCommand.Execute(null);
                return true;
            }
            return base.OnBackButtonPressed();
        }

        void _menu_DragEnd(object sender, DragEndEventArgs e)
        {
            // A negative size means layout has not happened yet.
            if(_menu.Width < 0 || _menu.Height < 0)
            {
                return;
            }
            // X is kept within half the menu width minus the center button radius. Example: width
            // 400 and radius 30 limit X to [-170, 170], so 250 becomes 170.
            var limitX = Math.Min(Math.Max(e.NewValue.X, -_menu.Width / 2 + _menu.CenterButtonRadius), _menu.Width / 2 - _menu.CenterButtonRadius);
            var limitY = Math.Min(Math.Max(e.NewValue.Y, -_menu.Height / 2 + CommonConstant.SafeTopMargin), _menu.Height / 2 - _menu.CenterButtonRadius - CommonConstant.SafeBottomMargin);
            // Saved on every drag end, even when the point is unchanged.
            Settings.RadialMenuPosition = $"{limitX},{limitY}";
            _menuLastPos = new Point(limitX, limitY);

            // The menu is only moved back when clamping changed the point. The move is posted to
            // the main thread.
            if (_menuLastPos != e.NewValue)
            {
                Device.BeginInvokeOnMainThread(
                    () =>
                    {
                        _menu.Point = _menuLastPos;
                    }
                );
            }
        }

        void _menu_Opened(object sender, OpenedEventArgs e)
        {
            // Adding half the menu size turns the point offset into the center in `_main`
            // coordinates.
            var centerX = _menuLastPos.X + _menu.Width / 2;
            var centerY = _menuLastPos.Y + _menu.Height / 2;
            double toX = centerX, toY = centerY;
            // Horizontally the rim plus the center button must fit, with a 5-unit gap. Vertically
            // only the rim is checked.
            if (centerX + _menu.RimRadius + _menu.CenterButtonRadius > _main.Width)
                toX = _main.Width - _menu.RimRadius - _menu.CenterButtonRadius - 5;
            else if (centerX - _menu.RimRadius - _menu.CenterButtonRadius < 0)
                toX = _menu.RimRadius + _menu.CenterButtonRadius + 5;
            if (centerY + _menu.RimRadius > _main.Height)
                toY = _main.Height - _menu.RimRadius;
            else if (centerY - _menu.RimRadius < 0)
                toY = _menu.RimRadius;

            if (centerX != toX || centerY != toY)
            {
                const double duration = 100;
                // The animation value p runs from 0 to 100, so the rate times p reaches the target
                // at p = 100. Example: centerX 380 and toX 330 give xrate -0.5, a shift of -50.
                double xrate = (toX - centerX) / duration;
                double yrate = (toY - centerY) / duration;
                new Animation(p => _menu.Point = new Point(xrate * p + _menuLastPos.X, yrate * p + _menuLastPos.Y), 0, 100)
                    .Commit(_menu, "MenuToOpen", 16, (uint)duration);
            }
        }

        void _menu_Closed(object sender, ClosedEventArgs e)
        {
            // If the open animation never moved the menu, there is nothing to undo.
            var curPos = _menu.Point;
            if(curPos != _menuLastPos)
            {
                const double duration = 100;
                double xrate = (_menuLastPos.X - curPos.X) / duration;
                double yrate = (_menuLastPos.Y - curPos.Y) / duration;
                // Same interpolation as opening, running from the current point back to
                // `_menuLastPos`.
                new Animation(p => _menu.Point = new Point(xrate * p + curPos.X, yrate * p + curPos.Y), 0, 100)
                    .Commit(_menu, "MenuToClose", 16, (uint)duration);
            }
        }
    }
}
