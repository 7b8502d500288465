using MvvmCross.Forms.Presenters.Attributes;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class HistoryRecordPage : ContentPageBase<HistoryRecordViewModel>
    {
        public HistoryRecordPage()
        {
            InitializeComponent();
            var page = this;
            HomeworkDetailsItemTemplateSelector selector = new HomeworkDetailsItemTemplateSelector()
            {
                WorkbookTitleTemplate = new DataTemplate(() =>
                    {
                        var tap = new TapGestureRecognizer();
                        // The command binds through the page, not the item, because each row's
                        // BindingContext is the list item; "ViewModel" is the page's typed view
                        // model.
                        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ViewModel.SelectHomeworkCommand", source: page));
                        // Binding "." passes the whole list item to SelectHomeworkCommand as its
                        // parameter.
                        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

                        var typeLabel = new Label
                        {
                            VerticalOptions = LayoutOptions.Center,
                            VerticalTextAlignment = TextAlignment.Center,
                            HorizontalOptions = LayoutOptions.End,
                            TextColor = Color.DarkGray,
                            FontSize = 16
                        };
                        // The converter is looked up in the page resources when each row is built,
                        // so "_typeNameConverter" must be declared in the XAML; its output is
                        // shown wrapped in square brackets.
                        typeLabel.SetBinding(Label.TextProperty, new Binding("Type", converter: (IValueConverter)page.Resources["_typeNameConverter"], stringFormat: "[{0}]"));

                        var noteLabel = new Label
                        {
                            VerticalOptions = LayoutOptions.Center,
                            VerticalTextAlignment = TextAlignment.Center,
                            HorizontalOptions = LayoutOptions.Start,
                            TextColor = new Color(0.16862745583057404, 0.3333333432674408, 0.5137255191802979, 1),
                            FontSize = 18,
                            LineBreakMode = LineBreakMode.TailTruncation
                        };
                        noteLabel.SetBinding(Label.TextProperty, new Binding("Note"));

                        var ob = new Grid()
                        {
                            GestureRecognizers =
                            {
                                tap
                            },
                            ColumnDefinitions =
                            {
                                new ColumnDefinition
                                {
                                   // The type column sizes to its text and the note column takes
                                   // the rest, so long notes truncate at the tail instead of
                                   // pushing the type label out.
                                   Width=GridLength.Auto
                                },new ColumnDefinition
                                {
                                     Width=new GridLength(1,GridUnitType.Star)
                                }
                            },
                            ColumnSpacing = 5,
                            Children =
                            {
                                { typeLabel, 0, 0 },
                                { noteLabel, 1, 0 }
                            }
                        };
                        return ob;
                    })
            };
            // Only WorkbookTitleTemplate is set here; the other templates stay null, and selecting
            // one for a word or dialogue item would hand the list a null template.
            listview.ItemTemplate = selector;
        }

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
            // Items that are not TitleDetailsItem give null here and throw on the next line.
            var detail = item as TitleDetailsItem;
            if (detail.Type == 1) return WordTemplate;
            // Type 7 chooses by SubType: 1 is image, 2 is audio, and any other value falls back to
            // text.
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
            // Every type other than 1 and 7 gets the titled, tappable layout.
            return WorkbookTitleTemplate;
        }
    }
}
