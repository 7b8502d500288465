/*
 * Builds, in code, the row view for a list of class items: delete and ring buttons for editors, or
 * a transfer button otherwise. Each button's command is bound through the page to its view model,
 * while the command parameter is bound to the row's own binding context. The delete and ring
 * buttons sit in a two-column grid shown only when ViewModel.CanEdit is true. The transfer button
 * is hidden by default and shown by a trigger on the same CanEdit value, and both grids are
 * stacked in one cell of the returned grid.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Syncfusion.ListView.XForms;
using Xamarin.Essentials;
using Syncfusion.SfRadialMenu.XForms;
using Xamarin.CommunityToolkit.Effects;

namespace Wellavio.Teacher.Core
{
    public partial class DetailedClassPage : ContentPageBase<DetailedClassViewModel>
    {
        /// <summary>
        /// Returns the outer Grid as object; every binding without a Source resolves against the
        /// item the row is bound to.
        /// </summary>
        private object LoadDataTemplate()
        {
            // The delete button has no column set, so it takes column 0 of the action grid.
            var deleteButton = new AnimateGridButton
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = Color.FromHex("#DC595F"),
                RowSpacing = 0,
                Children =
                {
                    new Label
                    {
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center,
                        FontSize = 22,
                        TextColor = Color.White,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                        Text = "\uE74D",
                        FontFamily = new OnPlatform<string>
                        {
                            iOS = "Segoe MDL2 Assets",
                            Android = "Segoe MDL2 Assets.ttf#Segoe MDL2 Assets",
                        },
                    }
                }
            };
            // Source = this makes the binding start at the page rather than the row's item, so the
            // path reaches the page's ViewModel.DeleteCommand.
            deleteButton.SetBinding(AnimateGridButton.CommandProperty, new Binding
            {
                Source = this,
                Path = $"{nameof(ViewModel)}.{nameof(ViewModel.DeleteCommand)}",
            });
            // Path "." passes the whole row item to DeleteCommand.
            deleteButton.SetBinding(AnimateGridButton.CommandParameterProperty, new Binding
            {
                Path = "."
            });

            var ringButton = new AnimateGridButton
            {
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = Color.FromHex("#009EDA"),
                Children =
                {
                    new Label
                    {
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center,
                        FontSize = 22,
                        TextColor = Color.White,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                        Text = "\uEA8F",
                        FontFamily = new OnPlatform<string>
                        {
                            iOS = "Segoe MDL2 Assets",
                            Android = "Segoe MDL2 Assets.ttf#Segoe MDL2 Assets",
                        },
                    }
                }
            };
            // Column 1 puts the ring button beside the delete button, each taking half of the
            // width.
            Grid.SetColumn(ringButton, 1);
            // Visibility follows the row item's Hintable value, so rows where it is false show
            // only the delete button.
            ringButton.SetBinding(VisualElement.IsVisibleProperty, new Binding
            {
                Path = "Hintable"
            });
            ringButton.SetBinding(AnimateGridButton.CommandProperty, new Binding
            {
                Source = this,
                Path = $"{nameof(ViewModel)}.{nameof(ViewModel.RingCommand)}"
            });
            ringButton.SetBinding(AnimateGridButton.CommandParameterProperty, new Binding
            {
                Path = "."
            });
            // Ring_Tapped is attached in addition to the bound command; the transfer button shares
            // this same handler.
            ringButton.Tapped += Ring_Tapped;

            // Two ColumnDefinitions with default star width split the row equally, and the zero
            // column spacing keeps the buttons touching.
            var actionGrid = new Grid
            {
                Margin = new Thickness(0, 3),
                ColumnSpacing = 0,
                ColumnDefinitions = {
                    new ColumnDefinition(),
                    new ColumnDefinition()
                },
                Children = {
                    deleteButton,
                    ringButton
                }
            };
            // The whole delete/ring pair is shown only when the page's ViewModel.CanEdit is true.
            actionGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding
            {
                Source = this,
                Path = $"{nameof(ViewModel)}.{nameof(ViewModel.CanEdit)}",
            });

            // IsVisible starts as false, and the DataTrigger below is the only thing in this
            // method that sets it to true.
            var transferButton = new AnimateGridButton
            {
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = Color.FromHex("#009EDA"),
                IsVisible = false,
                Triggers =
                {
                    new DataTrigger(typeof(AnimateGridButton))
                    {
                        // The trigger watches the page's ViewModel.CanEdit and sets IsVisible to
                        // true when the value matches "False", the opposite of the action grid's
                        // condition.
                        Binding = new Binding
                        {
                            Source = this,
                            Path = $"{nameof(ViewModel)}.{nameof(ViewModel.CanEdit)}",
                        },
                        Value = "False",
                        Setters =
                        {
                            new Setter
                            {
                                Property = VisualElement.IsVisibleProperty,
                                Value = true
                            }
                        }
                    },
                },
                Children =
                {
                    new Label
                    {
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center,
                        FontSize = 24,
                        TextColor = Color.White,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                        Text = "\uE748",
                        FontFamily = new OnPlatform<string>
                        {
                            iOS = "Segoe MDL2 Assets",
                            Android = "Segoe MDL2 Assets.ttf#Segoe MDL2 Assets",
                        },
                    }
                }
            };
            transferButton.SetBinding(AnimateGridButton.CommandProperty, new Binding
            {
                Source = this,
                Path = $"{nameof(ViewModel)}.{nameof(ViewModel.StudentTransferCommand)}",
            });
            // Unlike the other two buttons, this one passes only the row item's Id to
            // StudentTransferCommand, not the whole item.
            transferButton.SetBinding(AnimateGridButton.CommandParameterProperty, new Binding
            {
                Path = "Id",
            });
            transferButton.Tapped += Ring_Tapped;

            // Neither child has a row or column set, so both occupy the same cell and overlap, and
            // CanEdit decides which one is visible.
            return new Grid
            {
                Children = {
                    actionGrid,
                    transferButton
                }
            };
        }
    }
}
