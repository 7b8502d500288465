/*
 * Builds the view for one templated cell: a blue full-size button holding a centered white icon
 * label, wrapped in a Grid. The button starts hidden and binds its visibility and command to the
 * page's view model, and its command parameter to the cell's own item.
 */
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using Rg.Plugins.Popup.Extensions;
using Syncfusion.DataSource.Extensions;
using System.Runtime.CompilerServices;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    public partial class SuperClassInfoPage : ContentPageBase<SuperClassInfoViewModel>
    {
        private sealed partial class TransferButtonTemplate
        {
            internal object[] parentValues;
            /// <summary>
            /// Must be set before LoadDataTemplate runs, since every page lookup and the Tapped
            /// handler go through it.
            /// </summary>
            internal SuperClassInfoPage root;

            internal object LoadDataTemplate()
            {
                // Used as the explicit binding source below, so those bindings read the page's
                // view model instead of the cell's item.
                var page = root.FindByName("_page");

                var button = new Shared.Control.AnimateGridButton { BackgroundColor = Color.FromHex("#009eda"),
                VerticalOptions =LayoutOptions.Fill,
                HorizontalOptions=LayoutOptions.Fill,
                RowSpacing=0,IsVisible=false,
                    Triggers=
                {
                    new DataTrigger(typeof(Shared.Control.AnimateGridButton)){
                    // The button stays hidden unless the bound CanEdit value matches "False", and
                    // only then does the setter make it visible.
                    Binding = new Binding("ViewModel.CanEdit",source:page),
                    Value="False",
                    Setters={
                        new Setter{Property=IsVisibleProperty,Value=true}
                    }
                    }
                },

                Children=
                {
                    new Label{FontSize=24,
                    Text="\xE748",
                                FontFamily= Device.OnPlatform("Segoe MDL2 Assets",
                                    "Segoe MDL2 Assets.ttf#Segoe MDL2 Assets",null),
                    TextColor=Color.White,
                    HorizontalTextAlignment=TextAlignment.Center,
                    VerticalTextAlignment=TextAlignment.Center,
                    VerticalOptions=LayoutOptions.Center,
                    HorizontalOptions=LayoutOptions.Center}
                }
                };

                button.SetBinding(Shared.Control.AnimateGridButton.CommandProperty,
                    new Binding("ViewModel.StudentTransferCommand", source: page));
                // With no source given, this resolves against the cell's binding context, so the
                // command receives that item's Id.
                button.SetBinding(Shared.Control.AnimateGridButton.CommandParameterProperty,
                    new Binding("Id"));
                // This handler runs on each tap as well as the bound command.
                button.Tapped += root.Ring_Tapped;

                return new Grid
                {
                    Children =
            {
                button
            }
                };

            }
        }
    }
}
