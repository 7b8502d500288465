/*
 * Chooses the list template for each homework item: two-wheel layout when a second column title
 * exists, otherwise the one-wheel layout.
 */
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class HomeworkTypeTemplateSelector : DataTemplateSelector
    {
        public DataTemplate OneWheelTemplate { get; set; }
        public DataTemplate TwoWheelsTemplate { get; set; }
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // A null or empty ColTitle2 counts as absent and selects OneWheelTemplate.
            if (!string.IsNullOrEmpty((item as HomeworkPageSubViewModel).ColTitle2))
            {
                return TwoWheelsTemplate;
            }
            else
            {
                return OneWheelTemplate;
            }
        }
    }
}
