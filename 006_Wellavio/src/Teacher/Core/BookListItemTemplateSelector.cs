/*
 * Picks the template for each library list cell from the item's book state: items that can be
 * opened get the open layout, and all others get the download layout.
 */
using Wellavio.Shared.Model;
using Xamarin.Forms;
namespace Wellavio.Teacher.Core
{
    public class BookListItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DownloadTemplate { get; set; }
        public DataTemplate OpenTemplate { get; set; }
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Every item must be a LibraryItem, since anything else or null leaves libItem null
            // and reading State then throws.
            var libItem = item as LibraryItem;

            // Only the CanOpen state maps to OpenTemplate; every other state gets DownloadTemplate.
            if (libItem.State != Shared.Model.DB.BookState.CanOpen)
                return DownloadTemplate;
            else
                return OpenTemplate;
        }
    }
}
