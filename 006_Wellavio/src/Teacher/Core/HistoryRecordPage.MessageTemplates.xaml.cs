/*
 * Builds three DataTemplates for rows in a message history: an audio message bubble, an image
 * message bubble, and a full-width button. Each template's factory runs once per row it creates,
 * so each row gets its own views, and their unqualified binding paths resolve against that row's
 * item. Commands are bound through _page to its view model, so every row calls the same page-level
 * command and passes either the whole row item or its PartsId as the parameter. Colors, margins
 * and sizes are set in code, not in XAML styles.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Wellavio.Shared.Control;
using FFImageLoading.Forms;
using Syncfusion.SfChart.XForms;
using Syncfusion.SfChart.XForms.Helpers;
using Xamarin.Forms;
using XFShapeView;
using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    public partial class HistoryRecordPage : ContentPageBase<HistoryRecordViewModel>
    {
        private DataTemplate CreateAudioMessageTemplate()
        {
            return new DataTemplate(() =>
            {
                var audioMessage = new AudioMessageView();
                // IsPlaying is set to false here as the local value; the trigger below overrides
                // it with true only while the row's SubTitleId matches "1", and the value goes
                // back to false when it stops matching.
                audioMessage.SetValue(AudioMessageView.IsPlayingProperty, false);
                audioMessage.SetBinding(AudioMessageView.ProgressProperty, new Binding("TitleThumbs"));
                audioMessage.Margin = new Thickness(6, 3);

                var playingTrigger = new DataTrigger(typeof(AudioMessageView))
                {
                    Binding = new Binding("SubTitleId"),
                    Value = "1"
                };
                playingTrigger.Setters.Add(new Setter { Property = AudioMessageView.IsPlayingProperty, Value = true });
                audioMessage.Triggers.Add(playingTrigger);

                var tapGesture = new TapGestureRecognizer();
                // The command path is resolved on _page rather than on the row, and the "." path
                // on the next line passes the entire row item as the command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ViewModel.TalkieAudioCommand", source: _page));
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                audioMessage.GestureRecognizers.Add(tapGesture);

                // The blue bubble has a fixed height of 35 and Start alignment, so it fits its
                // content width instead of stretching across the row.
                var bubble = new ShapeView
                {
                    ShapeType = ShapeType.Box,
                    CornerRadius = 6f,
                    Color = Color.FromHex("#2682FF"),
                    HorizontalOptions = LayoutOptions.Start,
                    HeightRequest = 35,
                    Content = audioMessage
                };

                // The grid holds only the bubble and adds 4 units of vertical margin between
                // consecutive rows.
                var grid = new Grid
                {
                    ColumnSpacing = 8,
                    Margin = new Thickness(0, 4)
                };
                grid.Children.Add(bubble);

                return new ViewCell { View = grid };
            });
        }

        private DataTemplate CreateImageMessageTemplate()
        {
            return new DataTemplate(() =>
            {
                var imageMessage = new ImageMessageView();
                // The image source comes from the row's TitleDescrip and the size info from its
                // ImageSizeInfo.
                imageMessage.SetBinding(CachedImage.SourceProperty, new Binding("TitleDescrip"));
                imageMessage.SetBinding(ImageMessageView.SizeInfoProperty, new Binding("ImageSizeInfo"));
                imageMessage.Margin = new Thickness(6, 3);

                // Unlike the audio bubble, no HeightRequest is set, so the bubble's height follows
                // the image view.
                var bubble = new ShapeView
                {
                    ShapeType = ShapeType.Box,
                    CornerRadius = 6f,
                    Color = Color.FromHex("#2682FF"),
                    HorizontalOptions = LayoutOptions.Start,
                    Content = imageMessage
                };

                var grid = new Grid
                {
                    ColumnSpacing = 8,
                    Margin = new Thickness(0, 4)
                };
                grid.Children.Add(bubble);

                return new ViewCell { View = grid };
            });
        }

        private DataTemplate CreateCompleteDetailsTemplate()
        {
            // Unlike the other two templates, this factory returns the button itself and does not
            // wrap it in a ViewCell.
            return new DataTemplate(() =>
            {
                var button = new AnimateGridButton
                {
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill,
                    RowSpacing = 0,
                    BackgroundColor = Color.FromHex("#009EDA"),
                    Margin = new Thickness(0, 2, 0, 2)
                };
                button.SetBinding(AnimateGridButton.CommandProperty, new Binding("ViewModel.CompleteDetailsCommand", source: _page));
                // Only the row's PartsId is passed to the command, not the whole row item.
                button.SetBinding(AnimateGridButton.CommandParameterProperty, new Binding("PartsId"));

                // The font family is chosen per platform: iOS uses the family name, and Android
                // uses the font file name followed by '#' and the family name. On any other
                // platform iconFont stays null and the label uses the default font.
                string iconFont = null;
                if (Device.RuntimePlatform == Device.iOS)
                    iconFont = "Segoe MDL2 Assets";
                else if (Device.RuntimePlatform == Device.Android)
                    iconFont = "Segoe MDL2 Assets.ttf#Segoe MDL2 Assets";

                var icon = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    Text = "\uE1EF",
                    FontSize = 24,
                    TextColor = Color.White,
                    FontFamily = iconFont
                };
                button.Children.Add(icon);

                return button;
            });
        }
    }
}
