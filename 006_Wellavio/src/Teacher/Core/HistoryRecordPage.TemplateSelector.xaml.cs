/*
 * Chooses the display template for each item in a list of history-record details from the item's
 * numeric Type and SubType codes. The page class is a XAML-compiled page bound to
 * HistoryRecordViewModel, and its markup supplies the five templates.
 */
using MvvmCross.Forms.Presenters.Attributes;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryRecordPage : ContentPageBase<HistoryRecordViewModel>
    {
    }
    public class HomeworkDetailsItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate WorkbookTitleTemplate { get; set; }
        public DataTemplate WordTemplate { get; set; }
        public DataTemplate TalkieTextTemplate { get; set; }
        public DataTemplate TalkieAudioTemplate { get; set; }
        public DataTemplate TalkieImageTemplate { get; set; }
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var detail = item as TitleDetailsItem;
            if (detail.Type == 1) return WordTemplate;
            // When Type is 7, SubType picks the template: 1 gives image, 2 gives audio, and any
            // other value, such as 3, gives text.
            if (detail.Type == 7)
            {
                switch (detail.SubType)
                {
                    case 1:
                        return TalkieImageTemplate;
                    case 2:
                        return TalkieAudioTemplate;
                    default:
                        return TalkieTextTemplate;
                }
            }
            // Every Type other than 1 or 7 falls back to the workbook title template.
            return WorkbookTitleTemplate;
        }
    }
}
