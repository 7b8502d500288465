/*
 * Subclass of ContentPresenter that adds nothing of its own.
 */
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    public class ContentPresenterControl : ContentPresenter
    {
        public ContentPresenterControl()
        {
        }
    }
}
