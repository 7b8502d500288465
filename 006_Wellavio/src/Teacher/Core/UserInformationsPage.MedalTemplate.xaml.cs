using FFImageLoading.Forms;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public partial class UserInformationsPage : PopupPageBase<UserInformationsViewModel>
    {
        private CachedImage TiltleImage;
        private AnimateImageButton CloseImage;
        private Image LeftImage;
        private Image MidImage;
        private Image RightImage;
        private CustomEntry NameEntry;
        private Grid _codeContainer;
        private Grid _passwordGrid;
        private CustomEntry _oldPassword;
        private CustomEntry _password;
        private CustomEntry _confirmPassword;

        /// <summary>
        /// Builds one item of the medal list; each item is faded or highlighted through its own
        /// MedalOpacity value rather than by the page.
        /// </summary>
        private sealed class MedalTemplateLoader
        {
            internal UserInformationsPage root;

            // Runs once per realized item, so every medal gets its own grid and image.
            internal object LoadDataTemplate()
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
            }
        }
    }
}
