using FFImageLoading.Forms;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class UserInformationsPage : PopupPageBase<UserInformationsViewModel>
    {
        /// <summary>
        /// Builds the item template for the medal list; each item is faded or highlighted through
        /// its own MedalOpacity value rather than by the page.
        /// </summary>
        private static DataTemplate CreateMedalTemplate()
        {
            // The factory runs once per realized item, so every medal gets its own grid and image.
            return new DataTemplate(() =>
            {
                var medalGrid = new Grid
                {
                    Margin = new Thickness(5d)
                };
                // Opacity is bound on the grid, not the image, so the margin area fades along with
                // the medal.
                medalGrid.SetBinding(VisualElement.OpacityProperty, "MedalOpacity");

                var medalImage = new CachedImage
                {
                    Aspect = Aspect.AspectFit,
                    HorizontalOptions = LayoutOptions.Center
                };
                medalImage.SetBinding(CachedImage.SourceProperty, "MedalImage");

                medalGrid.Children.Add(medalImage);
                return medalGrid;
            });
        }
    }
}
