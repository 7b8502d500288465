// The device stand-in's screen: draws the shown Forms pages as numbered text lines and turns taps, typing, long presses, swipes and slides into the controls' own events.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Com.Aimnext.Nim.Api;
using Com.Netease.Nimlib.Sdk.Msg.Constant;
using SfListView = Syncfusion.ListView.XForms.SfListView;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Wellavio.Device
{
    /// <summary>
    /// The screen as text: a header naming the page on top (popup, modal, tab, navigation stack), then one
    /// numbered line per visible element a user can read or touch, then the open dialogs, the sound files playing, the
    /// IM's open chat, the notifications shown and the notes (toasts, crashes). It is the renderer here: it takes the
    /// elements into the platform (IsPlatformEnabled), lays out the pages to the screen and builds the item views of
    /// collection views from their templates.
    /// Runs on the UI thread; the numbers of the last drawing are the ones taps and typing refer to.
    /// </summary>
    sealed class ScreenView
    {
        sealed class Line
        {
            public Action Tap;
            public Action<string> Type;
            public Action Enter;
            public Action<Point[]> Touch;
            public Action Hold;
            public Action<bool> Swipe;
            public Action<double> Slide;
            public bool InDialog;
        }

        static readonly ConditionalWeakTable<ItemsView, Dictionary<object, View>> itemViews = new ConditionalWeakTable<ItemsView, Dictionary<object, View>>();

        readonly Action<PendingDialog> openDialog;
        readonly List<Line> lines = new List<Line>();
        readonly List<string> texts = new List<string>();
        readonly StringBuilder output = new StringBuilder();
        bool dialogsOpen;
        int depth;
        VisualElement focused;

        public ScreenView(Action<PendingDialog> openDialog) { this.openDialog = openDialog; }

        /// <summary>
        /// When Device.Info is not set, the screen is taken as a fixed 360 by 640 units, whereas on
        /// a phone Xamarin.Forms reports the real scaled screen size here.
        /// </summary>
        static Size ScreenSize => Xamarin.Forms.Device.Info?.ScaledScreenSize ?? new Size(360, 640);

        /// <summary>Takes the shown pages into the platform and lays out those not yet sized to the screen; true when it laid out any.</summary>
        public bool LayOut(IReadOnlyList<Page> roots)
        {
            bool changed = false;
            if (roots.Count == 0)
                return changed;
            var screen = new Rectangle(Point.Zero, ScreenSize);
            foreach (var root in roots)
            {
                Enable(root);
                ElementViews.Attach(root);
                if (root.Bounds != screen)
                {
                    root.Layout(screen);
                    changed = true;
                }
                else if (Shown(root).Any(p => p.Width <= 0))
                {
                    root.ForceLayout();
                    changed = true;
                }
            }
            return changed;
        }

        static void Enable(Element element)
        {
            if (element is VisualElement visual)
                visual.IsPlatformEnabled = true;
            foreach (var child in ((IElementController)element).LogicalChildren)
                Enable(child);
        }

        /// <summary>The page and the current page of each container under it.</summary>
        static IEnumerable<Page> Shown(Page page)
        {
            for (; page != null; page = (page as IPageContainer<Page>)?.CurrentPage)
                yield return page;
        }

        public string Render(IReadOnlyList<Page> roots, IReadOnlyList<PendingDialog> dialogs, IReadOnlyList<string> notes, bool homeScreen, bool background = false)
        {
            lines.Clear();
            texts.Clear();
            output.Clear();
            depth = 0;
            dialogsOpen = dialogs.Count > 0 && !homeScreen;
            if (homeScreen)
                output.AppendLine(background ? "(home screen: the app is in the background)" : "(home screen: the app's activity has finished)");
            else if (roots.Count == 0)
                output.AppendLine("(blank: no page shown yet)");
            else
            {
                var top = roots[roots.Count - 1];
                var below = roots.Count > 1 ? roots[roots.Count - 2] : null;
                if (top is Rg.Plugins.Popup.Pages.PopupPage)
                    output.AppendLine("== popup " + Describe(top) + (below == null ? "" : " over " + Describe(below)));
                else if (roots.Count > 1)
                    output.AppendLine("== modal " + Describe(top));
                else
                    output.AppendLine("== " + Describe(top));
                WalkPage(top);
            }
            foreach (var dialog in homeScreen ? Array.Empty<PendingDialog>() : dialogs)
            {
                output.AppendLine("-- dialog" + (string.IsNullOrEmpty(dialog.Title) ? "" : ": " + OneLine(dialog.Title))
                    + (string.IsNullOrEmpty(dialog.Message) ? "" : " / " + OneLine(dialog.Message)));
                for (int i = 0; i < dialog.Buttons.Count; i++)
                {
                    int index = i;
                    Add("[" + dialog.Buttons[i] + "]", new Line { Tap = () => dialog.Answer(index), InDialog = true });
                }
            }
            foreach (var sound in Android.Media.MediaPlayer.Playing)
                output.AppendLine("~ sound: " + sound.Substring(sound.LastIndexOf('/') + 1));
            if (!homeScreen && NimApi.OpenSessionId != null)
                output.AppendLine("~ chat: " + (NimApi.OpenSessionType == SessionTypeEnum.Team ? "team " : "p2p ") + NimApi.OpenSessionId);
            foreach (var notification in Android.App.NotificationManager.Shown)
                output.AppendLine("~ notification: " + notification);
            foreach (var note in notes)
                output.AppendLine(note);
            return output.ToString();
        }

        public int Find(string text)
        {
            int index = texts.FindIndex(t => t.Contains(text));
            return index < 0 ? -1 : index + 1;
        }

        // What a command on line N does; checked on the caller's thread (a wrong number is the user's mistake, not a crash).

        public Action TapAction(int number)
        {
            var line = Get(number);
            return line.Tap ?? throw new ArgumentException($"Line {number} takes no taps.");
        }

        public Action TypeAction(int number, string text)
        {
            var line = Get(number);
            var type = line.Type ?? throw new ArgumentException($"Line {number} takes no typing.");
            return () => type(text);
        }

        public Action EnterAction(int number)
        {
            var line = Get(number);
            return line.Enter ?? throw new ArgumentException($"Line {number} takes no enter.");
        }

        public Action TouchAction(int number, Point[] points)
        {
            var line = Get(number);
            var touch = line.Touch ?? throw new ArgumentException($"Line {number} takes no touches.");
            return () => touch(points);
        }

        public Action HoldAction(int number)
        {
            var line = Get(number);
            return line.Hold ?? throw new ArgumentException($"Line {number} takes no long press.");
        }

        public Action SwipeAction(int number, string direction)
        {
            var line = Get(number);
            var swipe = line.Swipe ?? throw new ArgumentException($"Line {number} takes no swipe.");
            if (direction != "left" && direction != "right")
                throw new ArgumentException("Swipe left or right.");
            return () => swipe(direction == "left");
        }

        public Action SlideAction(int number, string value)
        {
            var line = Get(number);
            var slide = line.Slide ?? throw new ArgumentException($"Line {number} takes no sliding.");
            if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var to))
                throw new ArgumentException($"\"{value}\" is not a number.");
            return () => slide(to);
        }

        Line Get(int number)
        {
            if (number < 1 || number > lines.Count)
                throw new ArgumentException($"There is no line {number} on the screen.");
            var line = lines[number - 1];
            if (dialogsOpen && !line.InDialog)
                throw new ArgumentException("A dialog is open: answer it first.");
            return line;
        }

        static string Describe(Page page)
        {
            switch (page)
            {
                case NavigationPage navigation:
                    return "nav: " + string.Join(" > ", navigation.Navigation.NavigationStack.Select(Name));
                case TabbedPage tabs:
                    return $"tab {tabs.Children.IndexOf(tabs.CurrentPage) + 1}/{tabs.Children.Count} " + (tabs.CurrentPage == null ? "" : Describe(tabs.CurrentPage));
                default:
                    return Name(page);
            }
        }

        static string Name(Page page) => page.GetType().Name + (string.IsNullOrEmpty(page.Title) ? "" : " \"" + OneLine(page.Title) + "\"");

        static string OneLine(string text) => string.Join(" ", (text ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)).Trim();

        void Add(string text, Line line = null)
        {
            line = line ?? new Line();
            lines.Add(line);
            texts.Add(text);
            output.Append(lines.Count.ToString().PadLeft(3)).Append("  ").Append(new string(' ', depth * 2)).AppendLine(text);
        }

        void Nested(Action walk)
        {
            depth++;
            walk();
            depth--;
        }

        void WalkPage(Page page)
        {
            switch (page)
            {
                case null:
                    return;
                case NavigationPage navigation:
                    WalkPage(navigation.CurrentPage);
                    return;
                case TabbedPage tabs:
                    foreach (var child in tabs.Children)
                    {
                        var tab = child;
                        Add("tab: " + OneLine(tab.Title) + (tab == tabs.CurrentPage ? " (selected)" : ""), new Line { Tap = () => tabs.CurrentPage = tab });
                    }
                    WalkPage(tabs.CurrentPage);
                    return;
            }
            page.IsPlatformEnabled = true;
            foreach (var item in page.ToolbarItems)
            {
                var toolbarItem = item;
                Add("toolbar: " + OneLine(item.Text), new Line { Tap = () => ((IMenuItemController)toolbarItem).Activate() });
            }
            foreach (var child in ((IElementController)page).LogicalChildren)
            {
                if (child is Page childPage)
                    WalkPage(childPage);
                else
                    Walk(child);
            }
        }

        void Walk(Element element)
        {
            if (element is VisualElement visual)
            {
                if (!visual.IsVisible)
                    return;
                visual.IsPlatformEnabled = true;
            }
            var view = element as View;
            bool enabled = view == null || view.IsEnabled;
            string off = enabled ? "" : " (disabled)";
            switch (element)
            {
                case Label label:
                    WalkLabel(label, enabled);
                    return;
                case Entry entry:
                    Add("entry: " + InputText(entry.Text, entry.Placeholder, entry.IsPassword) + off, Input(entry, Entry.TextProperty, enabled, entry.SendCompleted));
                    return;
                case Editor editor:
                    Add("editor: " + InputText(editor.Text, editor.Placeholder, false) + off, Input(editor, Editor.TextProperty, enabled, editor.SendCompleted));
                    return;
                case SearchBar search:
                    Add("search: " + InputText(search.Text, search.Placeholder, false) + off, Input(search, SearchBar.TextProperty, enabled, search.OnSearchButtonPressed));
                    return;
                case Button button:
                    Add("button: " + OneLine(button.Text) + off, new Line { Tap = enabled ? () => Click(button) : (Action)null });
                    return;
                case ImageButton imageButton:
                    Add("button: [" + SourceName(imageButton.Source) + "]" + off, new Line { Tap = enabled ? () => Click(imageButton) : (Action)null });
                    return;
                case Switch toggle:
                    Add("switch: " + (toggle.IsToggled ? "on" : "off") + off, new Line { Tap = enabled ? () => toggle.IsToggled = !toggle.IsToggled : (Action)null });
                    return;
                case CheckBox check:
                    Add("check: " + (check.IsChecked ? "[x]" : "[ ]") + off, new Line { Tap = enabled ? () => check.IsChecked = !check.IsChecked : (Action)null });
                    return;
                case RadioButton radio when !(radio.Content is View):
                    Add("radio: " + (radio.IsChecked ? "(o) " : "( ) ") + OneLine(radio.Content?.ToString()) + off, new Line { Tap = enabled ? () => radio.IsChecked = true : (Action)null });
                    return;
                case Picker picker:
                    var choice = picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : "(none)";
                    Add("picker: " + (string.IsNullOrEmpty(picker.Title) ? "" : OneLine(picker.Title) + ": ") + OneLine(choice) + off,
                        new Line { Tap = enabled ? () => OpenPicker(picker) : (Action)null });
                    return;
                case DatePicker date:
                    // A date picker takes typed text, parsed with the invariant culture, and takes
                    // no tap, whereas on Android a tap on a DatePicker opens a calendar dialog to
                    // choose the date.
                    Add("date: " + date.Date.ToString(string.IsNullOrEmpty(date.Format) ? "d" : date.Format) + off, new Line
                    {
                        Type = enabled ? text => date.Date = DateTime.Parse(text, CultureInfo.InvariantCulture) : (Action<string>)null,
                    });
                    return;
                case TimePicker time:
                    // A time picker line takes no tap and no typing, so its time cannot be changed
                    // from this screen, whereas on Android a tap on a TimePicker opens a time
                    // dialog.
                    Add("time: " + DateTime.Today.Add(time.Time).ToString(string.IsNullOrEmpty(time.Format) ? "t" : time.Format) + off);
                    return;
                case Image image:
                    if (image.Source != null || Tappable(image))
                        Add((Tappable(image) ? "tap: " : "") + "image: " + SourceName(image.Source) + off, Tapper(image, enabled));
                    return;
                case ActivityIndicator indicator:
                    if (indicator.IsRunning)
                        Add("busy: (loading)");
                    return;
                case Slider slider:
                    Add("slider: " + slider.Value.ToString("0.##", CultureInfo.InvariantCulture) + $" ({slider.Minimum}-{slider.Maximum})" + off,
                        new Line { Slide = enabled ? value => Slide(slider, value) : (Action<double>)null });
                    return;
                case ProgressBar progress:
                    Add("progress: " + progress.Progress.ToString("P0", CultureInfo.InvariantCulture));
                    return;
                case WebView web:
                    // A web view is listed only by its URL, or "(page)" for any other source, and
                    // nothing of the page is drawn, unlike a WebView on a device, which renders
                    // the page.
                    Add("web: " + ((web.Source as UrlWebViewSource)?.Url ?? "(page)"));
                    return;
                case ListView list:
                    WalkList(list, enabled);
                    return;
                case ItemsView items:
                    WalkItems(items, enabled);
                    return;
            }
            var children = ((IElementController)element).LogicalChildren.ToList();
            if (view != null && Tappable(view))
            {
                // A view that shows no text but takes touches (a drawing) tells its size, to aim touches at.
                var summary = Summary(view);
                var size = summary.StartsWith("(") && ElementViews.TouchView(view) != null ? $" {view.Width:0}x{view.Height:0}" : "";
                Add("tap: " + summary + size + off, ListRow(view, enabled, Tapper(view, enabled)));
                Nested(() => children.ForEach(Walk));
                return;
            }
            children.ForEach(Walk);
        }

        void WalkLabel(Label label, bool enabled)
        {
            var spans = label.FormattedText?.Spans.ToList() ?? new List<Span>();
            var text = label.FormattedText != null ? string.Concat(spans.Select(s => s.Text)) : label.Text;
            if (Tappable(label))
                Add("tap: " + OneLine(text) + (enabled ? "" : " (disabled)"), Tapper(label, enabled));
            else if (!string.IsNullOrWhiteSpace(text))
                Add("label: " + OneLine(text));
            Nested(() =>
            {
                foreach (var span in spans.Where(s => s.GestureRecognizers.OfType<TapGestureRecognizer>().Any()))
                {
                    var tappedSpan = span;
                    Add("tap: " + OneLine(span.Text), new Line
                    {
                        Tap = enabled ? () => tappedSpan.GestureRecognizers.OfType<TapGestureRecognizer>().ToList().ForEach(r => r.SendTapped(label)) : (Action)null,
                    });
                }
            });
        }

        void WalkList(ListView list, bool enabled)
        {
            WalkHeader(list.Header);
            var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            for (int i = 0; i < cells.Count; i++)
            {
                var cell = cells[i];
                int index = i;
                var cellView = (cell as ViewCell)?.View;
                if (cellView != null && cellView.Width <= 0)
                    LayOutItem(cellView, list.Width);
                bool selected = list.SelectedItem != null && Equals(list.SelectedItem, cell.BindingContext);
                Add("item: " + (cellView != null ? Summary(cellView) : OneLine((cell as TextCell)?.Text)) + (selected ? " (selected)" : ""),
                    new Line { Tap = enabled && cell.IsEnabled ? () => list.NotifyRowTapped(index, cell) : (Action)null });
                Nested(() =>
                {
                    if (cellView != null)
                        Walk(cellView);
                    else if (cell is TextCell textCell)
                    {
                        Add("label: " + OneLine(textCell.Text));
                        if (!string.IsNullOrEmpty(textCell.Detail))
                            Add("label: " + OneLine(textCell.Detail));
                    }
                });
            }
            WalkHeader(list.Footer);
        }

        void WalkItems(ItemsView items, bool enabled)
        {
            var structured = items as StructuredItemsView;
            WalkHeader(structured?.Header);
            var source = items.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            if (items is Xamarin.Forms.CarouselView carousel)
                source = carousel.Position >= 0 && carousel.Position < source.Count ? new List<object> { source[carousel.Position] } : new List<object>();
            var views = itemViews.GetOrCreateValue(items);
            foreach (var gone in views.Keys.Where(k => !source.Contains(k)).ToList())
            {
                items.RemoveLogicalChild(views[gone]);
                views.Remove(gone);
            }
            if (source.Count == 0)
            {
                if (items.EmptyView is View emptyView)
                    Walk(emptyView);
                else if (items.EmptyView is string emptyText)
                    Add("label: " + OneLine(emptyText));
            }
            var selectable = items as SelectableItemsView;
            foreach (var item in source)
            {
                if (item == null)
                    continue;
                if (!views.TryGetValue(item, out var view))
                {
                    view = MakeItemView(items, item);
                    views[item] = view;
                }
                if (selectable != null && selectable.SelectionMode != SelectionMode.None)
                {
                    var chosen = item;
                    bool selected = selectable.SelectionMode == SelectionMode.Single ? Equals(selectable.SelectedItem, item) : selectable.SelectedItems.Contains(item);
                    Add("item: " + Summary(view) + (selected ? " (selected)" : ""), new Line { Tap = enabled ? () => Select(selectable, chosen) : (Action)null });
                    Nested(() => Walk(view));
                }
                else
                {
                    Walk(view);
                }
            }
            WalkHeader(structured?.Footer);
        }

        /// <summary>One item's view from the template (a selector picks it per item), bound to the item and kept as the list's logical child.</summary>
        static View MakeItemView(ItemsView items, object item)
        {
            var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, items) : items.ItemTemplate;
            var content = template?.CreateContent();
            var view = content as View ?? (content as ViewCell)?.View ?? new Label { Text = item.ToString() };
            view.BindingContext = item;
            items.AddLogicalChild(view);
            LayOutItem(view, items.Width);
            return view;
        }

        static void LayOutItem(View view, double width)
        {
            Enable(view);
            ElementViews.Attach(view);
            width = width > 0 ? width : ScreenSize.Width;
            view.Layout(new Rectangle(0, 0, width, view.Measure(width, double.PositiveInfinity).Request.Height));
        }

        static void Select(SelectableItemsView items, object item)
        {
            if (items.SelectionMode == SelectionMode.Single)
                items.SelectedItem = item;
            else if (!items.SelectedItems.Remove(item))
                items.SelectedItems.Add(item);
        }

        void WalkHeader(object header)
        {
            if (header is View view)
                Walk(view);
            else if (header is string text && !string.IsNullOrWhiteSpace(text))
                Add("label: " + OneLine(text));
        }

        /// <summary>Typing sets the text as a keyboard does (TextChanged); enter completes; both take the focus.</summary>
        Line Input(InputView input, BindableProperty textProperty, bool enabled, Action complete)
        {
            if (!enabled)
                return new Line();
            return new Line
            {
                Tap = () => Focus(input),
                Type = text =>
                {
                    Focus(input);
                    ((IElementController)input).SetValueFromRenderer(textProperty, text);
                },
                Enter = () =>
                {
                    Focus(input);
                    complete();
                },
            };
        }

        void Focus(VisualElement element)
        {
            if (focused == element)
                return;
            ((IElementController)focused)?.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
            focused = element;
            ((IElementController)element).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
        }

        static void Click(IButtonController button)
        {
            // Pressed, Released and Clicked are sent back to back on this thread, with no finger
            // and no time between them, whereas a real button gets them from the finger going down
            // and up.
            button.SendPressed();
            button.SendReleased();
            button.SendClicked();
        }

        /// <summary>A picker opens its choices as a dialog; the chosen one becomes the selection.</summary>
        void OpenPicker(Picker picker)
        {
            var choices = picker.Items.ToList();
            openDialog(new PendingDialog(picker.Title, null, choices, i => picker.SelectedIndex = i));
        }

        /// <summary>A drag of the thumb: started, the value as the renderer sets it, completed.</summary>
        static void Slide(Slider slider, double value)
        {
            ((ISliderController)slider).SendDragStarted();
            ((IElementController)slider).SetValueFromRenderer(Slider.ValueProperty, value);
            ((ISliderController)slider).SendDragCompleted();
        }

        /// <summary>
        /// A view in a row of an SfListView also takes a long press and a swipe of that row (the list's host members
        /// HoldItem and SwipeItem; a swipe moves the finger across the row).
        /// </summary>
        static Line ListRow(View view, bool enabled, Line line)
        {
            var list = view.Parent;
            while (list != null && !(list is SfListView))
                list = list.Parent;
            if (list is SfListView rows && enabled && view.BindingContext != rows.BindingContext)
            {
                var item = view.BindingContext;
                line.Hold = () => rows.HoldItem(item);
                line.Swipe = left => rows.SwipeItem(item, (left ? -1 : 1) * (view.Width > 0 ? view.Width : ScreenSize.Width));
            }
            return line;
        }

        static bool HasTap(View view) => view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();

        /// <summary>A view takes taps through its tap gesture recognizers or through a native view that listens for touches (an effect's).</summary>
        static bool Tappable(View view) => HasTap(view) || ElementViews.TouchView(view) != null;

        /// <summary>
        /// A tap: a finger down then up in the middle of the native view that listens (as Android dispatches it);
        /// unless that handles it, the tap gestures. Touches at points go to the native view that listens.
        /// </summary>
        static Line Tapper(View view, bool enabled)
        {
            if (!enabled || !Tappable(view))
                return new Line();
            var native = ElementViews.TouchView(view);
            var density = Xamarin.Forms.Device.Info?.ScalingFactor ?? 1;
            return new Line
            {
                Tap = () =>
                {
                    if (native != null && Touch(native, new Point(native.Width / 2f, native.Height / 2f)))
                        return;
                    view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList().ForEach(r => r.SendTapped(view));
                },
                Touch = native == null ? null : points => Touch(native, points.Select(p => new Point(p.X * density, p.Y * density)).ToArray()),
            };
        }

        /// <summary>A finger down at the first point (the view's pixels), moved through the others, up at the last.</summary>
        static bool Touch(Android.Views.View native, params Point[] points)
        {
            long down = Environment.TickCount64;
            bool handled = true;
            for (int i = 0; i <= points.Length; i++)
            {
                var action = i == 0 ? Android.Views.MotionEventActions.Down : i < points.Length ? Android.Views.MotionEventActions.Move : Android.Views.MotionEventActions.Up;
                var point = points[Math.Min(i, points.Length - 1)];
                // The down, moves and up are all built and dispatched in one loop, a few
                // milliseconds apart, whereas a real finger spreads them over its motion, so
                // anything that measures the time between them sees an almost instant touch.
                var e = Android.Views.MotionEvent.Obtain(down, Environment.TickCount64, action, (float)point.X, (float)point.Y, 0);
                handled &= native.DispatchTouchEvent(e);
                e.Recycle();
            }
            return handled;
        }

        static string InputText(string text, string placeholder, bool password) =>
            !string.IsNullOrEmpty(text) ? (password ? new string('•', text.Length) : OneLine(text)) : "(" + OneLine(placeholder) + ")";

        static string SourceName(ImageSource source)
        {
            switch (source)
            {
                case null:
                    return "(none)";
                case FileImageSource file:
                    return file.File;
                case UriImageSource uri:
                    return uri.Uri?.ToString();
                case FontImageSource font:
                    return font.Glyph;
                default:
                    return source.GetType().Name;
            }
        }

        /// <summary>What a tappable view or an item says: the first texts in it.</summary>
        static string Summary(Element element)
        {
            var parts = new List<string>();
            Collect(element, parts);
            var text = string.Join(" | ", parts.Take(4));
            if (text.Length == 0)
                return "(" + element.GetType().Name + ")";
            return text.Length > 80 ? text.Substring(0, 80) + "…" : text;
        }

        static void Collect(Element element, List<string> parts)
        {
            if (parts.Count >= 4 || element is VisualElement visual && !visual.IsVisible)
                return;
            string text = element switch
            {
                Label label => label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text,
                Button button => button.Text,
                Entry entry => entry.Text ?? entry.Placeholder,
                Image image => image.Source == null ? null : "[" + SourceName(image.Source) + "]",
                _ => null,
            };
            if (!string.IsNullOrWhiteSpace(text))
                parts.Add(OneLine(text));
            foreach (var child in ((IElementController)element).LogicalChildren)
                Collect(child, parts);
        }
    }
}
