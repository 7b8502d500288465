/*
 * Builds the data template for the page's "more operations" menu: a grid of tappable buttons, one
 * per row, with thin separator lines. The first two buttons run view-model commands through
 * bindings. The third shows a label whose text is chosen by triggers from the current library
 * item's download state. The fourth sends its tap to a page handler.
 */
using Wellavio.Shared.Core;
using Wellavio.Shared.Control;
using System;
using MvvmCross.Forms.Presenters.Attributes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuperClassInfoPage : ContentPageBase<SuperClassInfoViewModel>
    {
        /// <summary>
        /// A new grid is built each time the template is instantiated, so the converter lookup in
        /// Resources also runs then.
        /// </summary>
        private DataTemplate CreateMoreOperationsTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid()
                {
                    WidthRequest = 100,
                    HeightRequest = 200,
                    RowDefinitions = { new RowDefinition(), new RowDefinition(), new RowDefinition() },
                    Padding = new Thickness(4, 0)
                };

                var btn = new ColorChangableButton();
                btn.SetValue(Grid.RowProperty, 0);
                // The command is bound by name on the inherited binding context, so the context
                // must expose MoreOperationsCommand for the tap to do anything.
                btn.SetBinding(ColorChangableButton.CommandProperty, "MoreOperationsCommand");
                btn.Content = new Label { Text = "班级管理", FontSize = 15 };
                grid.Children.Add(btn);

                var btn2 = new ColorChangableButton();
                btn2.SetValue(Grid.RowProperty, 1);
                btn2.SetBinding(ColorChangableButton.CommandProperty, "SubscribeCommand");
                btn2.Content = new Label { Text = "一键订阅", FontSize = 15 };
                grid.Children.Add(btn2);

                var btn3 = new ColorChangableButton();
                btn3.SetValue(Grid.RowProperty, 2);
                // Uses a Tapped handler rather than a command binding, so the page, not the view
                // model, decides what happens for the book's current state.
                btn3.Tapped += ColorChangableButton_Tapped;
                var label3 = new Label();
                // Rebinds the label's context to CurrentLibraryItem, so every trigger path below
                // (State, DownloadInfo.Progress) resolves against that item.
                label3.SetBinding(BindingContextProperty, "CurrentLibraryItem");
                label3.FontSize = 15;
                // Together with the next trigger, this splits the NeedDownload state by the
                // converter's result on Progress. This one matches "true" and shows the live
                // percentage; a Progress of 0.42 renders as 42 percent with no decimals.
                label3.Triggers.Add(new MultiTrigger(typeof(Label))
                {
                    Conditions =
                    {
                        new BindingCondition
                        {
                            Binding = new Binding { Path = "State" },
                            Value = "NeedDownload"
                        },
                        new BindingCondition
                        {
                            Binding = new Binding { Path = "DownloadInfo.Progress", Converter = (IValueConverter)Resources["_downloadProgressConverter"] },
                            Value = "true"
                        },
                    },
                    Setters =
                    {
                        new Setter { Property = Label.TextProperty, Value = new Binding { StringFormat = "下载中: {0:P0}", Path = "DownloadInfo.Progress" } }
                    }
                });
                // Matches NeedDownload when the converter yields "false" and shows the plain
                // download prompt. "_downloadProgressConverter" must be present in the page's
                // Resources.
                label3.Triggers.Add(new MultiTrigger(typeof(Label))
                {
                    Conditions =
                    {
                        new BindingCondition
                        {
                            Binding = new Binding { Path = "State" },
                            Value = "NeedDownload"
                        },
                        new BindingCondition
                        {
                            Binding = new Binding { Path = "DownloadInfo.Progress", Converter = (IValueConverter)Resources["_downloadProgressConverter"] },
                            Value = "false"
                        },
                    },
                    Setters =
                    {
                        new Setter { Property = Label.TextProperty, Value = "下载书籍" }
                    }
                });
                // The CanOpen and NeedUpdate triggers each set a fixed caption; any State not
                // covered by a trigger leaves the label with no text.
                label3.Triggers.Add(new DataTrigger(typeof(Label))
                {
                    Binding = new Binding { Path = "State" },
                    Value = "CanOpen",
                    Setters =
                    {
                        new Setter { Property = Label.TextProperty, Value = "查看电子书" }
                    }
                });
                label3.Triggers.Add(new DataTrigger(typeof(Label))
                {
                    Binding = new Binding { Path = "State" },
                    Value = "NeedUpdate",
                    Setters =
                    {
                        new Setter { Property = Label.TextProperty, Value = "更新电子书" }
                    }
                });
                btn3.Content = label3;
                grid.Children.Add(btn3);

                var btn4 = new ColorChangableButton();
                btn4.SetValue(Grid.RowProperty, 3);
                // Tapping the report button runs this page handler; no command is bound.
                btn4.Tapped += SharedChangableButton_Tapped;
                var label4 = new Label { Text = "发送报告", FontSize = 15 };
                btn4.Content = label4;
                grid.Children.Add(btn4);

                // Draws a one-unit black line at the bottom of rows 0 to 2, so it separates the
                // first three buttons; the fourth row gets none.
                for (int row = 0; row < 3; row++)
                {
                    var line = new BoxView
                    {
                        BackgroundColor = Color.Black,
                        HeightRequest = 1,
                        VerticalOptions = LayoutOptions.End
                    };
                    line.SetValue(Grid.RowProperty, row);
                    grid.Children.Add(line);
                }

                return grid;
            });
        }
    }
}
