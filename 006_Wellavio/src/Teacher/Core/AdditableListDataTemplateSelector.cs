/*
 * Chooses a Xamarin.Forms template for each list item: items whose IsAdd flag is set get
 * AddButtonTemplate, and every other item gets NormalTemplate.
 */
using Xamarin.Forms;
using Wellavio.Shared;
using Wellavio.Shared.Model;
namespace Wellavio.Teacher.Core
{
    public class AdditableListDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate NormalTemplate { get; set; }
        public DataTemplate AddButtonTemplate { get; set; }
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Each item must be a non-null SelectableObject, because otherwise the cast yields
            // null and reading IsAdd throws.
            if (!(item as SelectableObject).IsAdd)
            {
                return NormalTemplate;
            }
            return AddButtonTemplate;
        }
    }
}
