/*
 * Builds the page for a class-info view model and a three-row "more operations" menu made in code.
 * The first row's button runs the view model's MoreOperationsCommand through a binding. The second
 * row shows a label whose text follows the download state of the current library item, and tapping
 * it runs the same command. The third row opens a shared-operation popup over the view model's
 * changeable items, and a flag lets only one such popup open at a time. Converters for the menu's
 * triggers are looked up in page resources first, then in application resources.
 */
using System;
using Wellavio.Shared.Core;
using Wellavio.Shared.ViewModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Rg.Plugins.Popup.Services;
using Rg.Plugins.Popup.CommunityToolkit.Animations;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.CommunityToolkit.Services;
using Wellavio.Shared.Control;
using Wellavio.Shared.Control.ShareModel;
using Wellavio.Shared.Service;
using Plugin.Toast;

namespace Wellavio.Teacher.Core
{
    [MvvmCross.Forms.Presenters.Attributes.MvxContentPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuperClassInfoPage : ContentPageBase<SuperClassInfoViewModel>
    {
        public SuperClassInfoPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set while the shared-operation popup is awaited, so a tap that arrives meanwhile returns
        /// early instead of opening a second popup.
        /// </summary>
        bool ColorPicked = false;
        private async void SharedChangableButton_Tapped(object sender, System.EventArgs e)
        {
            // When the view model has no changeable items there is nothing to share, and the flag
            // is left untouched.
            if (this.ViewModel.ChangableItems == default)
                return;
            if (ColorPicked)
                return;
            ColorPicked = true;
            try
            {
                var resultModelTask = await CommunityToolkit.Services.Popup.SharedOperationAsync(this.ViewModel.ChangableItems);
            }
            catch (Exception ex)
            {
                LogUtil.Instance.Error("", ex);
            }
            finally
            {
                // Cleared in finally, so a failure that was thrown and logged still lets the next
                // tap open the popup.
                ColorPicked = false;
            }
        }

        private void ColorChangableButton_Tapped(object sender, EventArgs e)
        {
            // Passes a null parameter, and this is the same command that the first menu row binds
            // to.
            this.ViewModel.MoreOperationsCommand.Execute(default);
        }

        /// <summary>
        /// Each access creates a new template, and its factory builds a fresh menu grid every time
        /// the template is used.
        /// </summary>
        private DataTemplate MoreOperationsTemplate => new DataTemplate(CreateMoreOperationsView);

        private View CreateMoreOperationsView()
        {
            var grid = new Grid
            {
                WidthRequest = 100,
                HeightRequest = 150,
                Padding = new Thickness(4, 0)
            };
            // Three rows with the default star height share the 150-unit height equally, 50 units
            // each, one row per menu button.
            grid.RowDefinitions.Add(new RowDefinition());
            grid.RowDefinitions.Add(new RowDefinition());
            grid.RowDefinitions.Add(new RowDefinition());

            var classButton = new ColorChangableButton();
            Grid.SetRow(classButton, 0);
            classButton.SetBinding(ColorChangableButton.CommandProperty, "MoreOperationsCommand");
            classButton.Content = new Label { Text = "班级管理", FontSize = 15 };
            grid.Children.Add(classButton);

            var bookButton = new ColorChangableButton();
            Grid.SetRow(bookButton, 1);
            bookButton.Tapped += ColorChangableButton_Tapped;
            var bookLabel = new Label { FontSize = 15 };
            // Binding the label's BindingContext to CurrentLibraryItem makes the trigger paths
            // below (State, DownloadInfo.Progress) resolve against that item instead of the view
            // model.
            bookLabel.SetBinding(BindableObject.BindingContextProperty, "CurrentLibraryItem");

            // This may be null, and the conditions then compare the raw progress value with "true"
            // and "false".
            var progressConverter = FindConverter("_downloadProgressConverter");

            // Applies only when State is NeedDownload and the converted progress matches "true".
            // The P0 format then shows the progress as a whole percentage, so 0.42 becomes 42%.
            var downloadingTrigger = new MultiTrigger(typeof(Label));
            downloadingTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("State"), Value = "NeedDownload" });
            downloadingTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("DownloadInfo.Progress", converter: progressConverter), Value = "true" });
            downloadingTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = new Binding("DownloadInfo.Progress", stringFormat: "下载中: {0:P0}") });
            bookLabel.Triggers.Add(downloadingTrigger);

            var needDownloadTrigger = new MultiTrigger(typeof(Label));
            needDownloadTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("State"), Value = "NeedDownload" });
            needDownloadTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("DownloadInfo.Progress", converter: progressConverter), Value = "false" });
            needDownloadTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = "下载书籍" });
            bookLabel.Triggers.Add(needDownloadTrigger);

            // State holds one value at a time, so at most one of the NeedDownload, CanOpen and
            // NeedUpdate triggers applies. For any other state no Text is set, and the label stays
            // empty.
            var canOpenTrigger = new DataTrigger(typeof(Label)) { Binding = new Binding("State"), Value = "CanOpen" };
            canOpenTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = "查看电子书" });
            bookLabel.Triggers.Add(canOpenTrigger);

            var needUpdateTrigger = new DataTrigger(typeof(Label)) { Binding = new Binding("State"), Value = "NeedUpdate" };
            needUpdateTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = "更新电子书" });
            bookLabel.Triggers.Add(needUpdateTrigger);

            bookButton.Content = bookLabel;
            grid.Children.Add(bookButton);

            var reportButton = new ColorChangableButton();
            Grid.SetRow(reportButton, 2);
            reportButton.Tapped += SharedChangableButton_Tapped;
            reportButton.Content = new Label { Text = "发送报告", FontSize = 15 };
            grid.Children.Add(reportButton);

            // The separators sit in rows 0 and 1, aligned to the bottom edge. They are added after
            // the buttons, so each draws as a 1-unit line over its row's button and divides the
            // three entries.
            var firstSeparator = new BoxView
            {
                BackgroundColor = Color.Black,
                HeightRequest = 1,
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(firstSeparator, 0);
            grid.Children.Add(firstSeparator);

            var secondSeparator = new BoxView
            {
                BackgroundColor = Color.Black,
                HeightRequest = 1,
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(secondSeparator, 1);
            grid.Children.Add(secondSeparator);

            return grid;
        }

        private IValueConverter FindConverter(string key)
        {
            // Page resources win over application resources for the same key. A missing key
            // returns null, and so does a value under the key that is not a converter.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as IValueConverter;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as IValueConverter;
            return null;
        }
    }
}
