/*
 * Xamarin.Forms calls this selector for each bound item and returns one of two caller-assigned
 * templates depending on whether the item is flagged as a no-class entry.
 */
using Xamarin.Forms;

namespace Wellavio.Teacher.Core {
    public class AddClassDataTemplateSelector : DataTemplateSelector {
        public DataTemplate NormalTemplate {
            get; set;
        }

        public DataTemplate NoClassTemplate {
            get; set;
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container) {
            // Each item must be a TeacherList; items with IsNoClass false get NormalTemplate.
            if (!(item as TeacherList).IsNoClass)
                return NormalTemplate;
            else
                return NoClassTemplate;
        }
    }
}
