/*
 * Presents a colouring exercise: a 3×3 palette of nine colour buttons beside a SkiaSharp canvas
 * that draws the image parts listed in SubTitle.Image, which the user fills by tapping. Init adds
 * the subtitle lines and, where a line has an underline entry, a text field prefilled from the
 * saved answer. The first paint, and any paint at a new canvas size, runs LoadImages. On its first
 * run LoadImages builds the palette and reads saved colours from Result.Answer into _colored, and
 * on every run it rebuilds the bitmaps. Touches toggle a part's colour, and GetResult writes the
 * text and colours back into Result.Answer.
 */
using System;
using System.Collections.Generic;
using Wellavio.Shared.Control;
using Wellavio.Shared.Control.SkiaSharp;
using Wellavio.Shared.Model;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Point = Xamarin.Forms.Point;

namespace Wellavio.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class L9_1 : TemplateBase
    {
        /// <summary>
        /// The nine palette colours, shown row by row in a 3×3 grid; a button's StyleId is its
        /// position here plus one.
        /// </summary>
        static readonly Color[] Colors = new Color[] {
            Color.FromHex("#920883"),
			Color.FromHex("#E60013"),
			Color.FromHex("#6A3907"),
			Color.FromHex("#FF9999"),
			Color.FromHex("#00A1E9"),
			Color.FromHex("#000011"),
            Color.FromHex("#FEF107"),
		    Color.FromHex("#019139"),
            Color.FromHex("#EA5515"),
        };

        /// <summary>
        /// Holds the entry of the last subtitle line that has an underline; it stays null when no
        /// line has one.
        /// </summary>
        Model.AnswerLabel answerlabels;
        /// <summary>
        /// The id of the chosen palette button, 1 to 9, or -1 while none has been chosen; touches
        /// are ignored while it is -1.
        /// </summary>
        private int _selectedId = -1;
        /// <summary>
        /// One entry per image part, holding the 1-based colour id it is filled with, or -1 when it
        /// is uncoloured.
        /// </summary>
        List<int> _colored = new List<int>();

        /// <summary>
        /// Pixels equal to either of these two colours, transparent black or opaque black, are
        /// never recoloured.
        /// </summary>
        static readonly SKColor OuterColor = new SKColor(0, 0, 0, 0);
        static readonly SKColor EdgeColor = new SKColor(0, 0, 0, 255);
        /// <summary>
        /// Pixel snapshots taken before colouring, at the same indexes as bitmapCollection, because
        /// both are cleared and filled together in LoadImages.
        /// </summary>
        List<SKColor[]> _initColor = new List<SKColor[]>();

        /// <summary>
        /// The last canvas size in pixels; a paint at a different size rebuilds every bitmap.
        /// </summary>
        Size _containerSize;
        /// <summary>
        /// True only when there is a single image part; otherwise part 0 ignores taps.
        /// </summary>
        bool _firstImageClickable;

        List<TouchManipulationBitmap> bitmapCollection = new List<TouchManipulationBitmap>();

        public L9_1()
        {
            InitializeComponent();

            _container.BackgroundColor = Color.White;
        }

        public override void Init()
        {
            base.Init();

            // Lines are added only when the subtitle holds more than white space.
            if (!string.IsNullOrEmpty(SubTitle.Title.Trim()))
            {
                var bodyLayout = new StackLayout();
                // Each "<br>"-separated piece becomes its own line, and empty pieces are dropped.
                var lineContent = SubTitle.Title.Split(new string[] { "<br>" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string s in lineContent)
                {
                    UnderlineLayout underlineLayout = new UnderlineLayout(s, false, 0);
                    if (underlineLayout.returnUnderLineEntrys.Count > 0)
                    {
                        var tapGestureRecognizer = new TapGestureRecognizer();
                        tapGestureRecognizer.Tapped += UnderlineTgr_Tapped;
                        underlineLayout.returnUnderLineEntrys[0].GestureRecognizers.Add(tapGestureRecognizer);
                        // The first part of the saved answer fills the entry; any later part is
                        // handled by LoadImages.
                        string[] Answer = this.Result.Answer.Split(WorkbookAnswerJudgement.ANSWER_SPLITTER2, StringSplitOptions.None);
                        underlineLayout.returnUnderLineEntrys[0].AddText(Answer[0]);
                        answerlabels = new Model.AnswerLabel(underlineLayout.returnUnderLineEntrys[0], false);
                    }
                    bodyLayout.Children.Add(underlineLayout);
                }
                Grid.SetColumnSpan(bodyLayout, 2);
                _container.Children.Add(bodyLayout);
            }
        }

        void Color_Clicked(object sender, EventArgs e)
        {
            foreach (Button button in _colorPanel.Children)
            {
                // Enlarges only the tapped button so the current choice is visible.
                button.Scale = button == sender ? 1.2 : 1;
            }
            // StyleId is 1-based, so the first palette button gives 1.
            _selectedId = int.Parse((sender as Button).StyleId);

            if (answerlabels != null)
            {
                answerlabels.Selected = false;
            }
        }

        void _canvas_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            SKCanvas canvas = e.Surface.Canvas;

            canvas.Clear();

            // The size reported by e.Info is in pixels, so a change of device density or layout
            // both count as a new size.
            if (e.Info.Width != _containerSize.Width ||
                e.Info.Height != _containerSize.Height)
            {
                _containerSize.Width = e.Info.Width;
                _containerSize.Height = e.Info.Height;
                LoadImages();
            }

            foreach (TouchManipulationBitmap tmb in bitmapCollection)
            {
                tmb.Paint(canvas);
            }
        }

        void OnTouchEffectAction(object sender, TouchActionEventArgs args)
        {
            if (answerlabels != null)
            {
                answerlabels.Selected = false;
            }

            // Without a chosen colour a touch only deselects the text entry.
            if (_selectedId == -1)
            {
                return;
            }

            Point screenPointerLocation = args.Location;
            // Converts view units to canvas pixels; for example, with a canvas 1080 pixels wide in
            // a view 360 units wide, a touch at x = 120 maps to 360.
            SKPoint canvasPointerLocation = new SKPoint(
                (float)(canvasView.CanvasSize.Width * screenPointerLocation.X / canvasView.Width),
                (float)(canvasView.CanvasSize.Height * screenPointerLocation.Y / canvasView.Height));

            switch (args.Type)
            {
                case TouchActionType.Pressed:
                    // Find which bitmap was touched 
                    for (int index = bitmapCollection.Count - 1; index >= 0; index--)
                    {
                        // Parts are searched from the last drawn, the topmost, down; part 0 is
                        // skipped unless it is the only part.
                        if (!_firstImageClickable && index == 0)
                        {
                            continue;
                        }

                        TouchManipulationBitmap tmb = bitmapCollection[index];
                        if (tmb.HitTest(canvasPointerLocation))
                        {
                            // Tapping a part again with the colour it already has takes the colour
                            // off; any other colour replaces the old one.
                            if (_colored[index] == _selectedId)
                            {
                                ResetImageColor(tmb.Bitmap, index);
                                _colored[index] = -1;
                            }
                            else
                            {
                                // The stored id is 1-based while Colors is 0-based, so id 3 paints
                                // with Colors[2].
                                SetImageColor(tmb.Bitmap, _selectedId - 1);
                                _colored[index] = _selectedId;
                            }
                            canvasView.InvalidateSurface();
                            return;
                        }
                    }
                    break;
            }
        }

        private void UnderlineTgr_Tapped(object sender, EventArgs e)
        {
            answerlabels.Selected = true;
        }

        void LoadImages()
        {
            bitmapCollection.Clear();
            _initColor.Clear();

            string[] colors = Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None);
            var imgs = SubTitle.Image.Split('|');
            // The palette and saved colours are set up only once; later calls only resize the
            // buttons and rebuild the bitmaps.
            if (!IsLoaded)
            {
                // Each button takes 90% of a third of the panel's smaller side, and never less
                // than 10; a 300×240 panel gives 72.
                var size = Math.Max(10, Math.Min(_colorPanel.Width / 3, _colorPanel.Height / 3) * 0.9);
                for (int i = 0; i < Colors.Length; i++)
                {
                    var x = i % 3;
                    var y = i / 3;

                    var button = CreateButton(i, size);
                    _colorPanel.Children.Add(button, x, y);
                }

                // With several parts, part 0 cannot be tapped.
                _firstImageClickable = imgs.Length == 1;

                for (int i = 0; i < imgs.Length; i++)
                {
                    _colored.Add(-1);
                }
                // Each saved entry is "image|colour". For template "L9-3" the first "||" piece is
                // skipped, and entries whose first field is not a number are ignored.
                for (int i= (Template == "L9-3" ? 1 : 0); i < colors.Length; i++)
                {
                    var data = colors[i].Split('|');
                    int imgIndex=-1;
                    if (int.TryParse(data[0], out imgIndex))
                    {
                        int colorIndex = -1;
                        // A missing or unreadable colour field leaves the part uncoloured at -1.
                        if (data.Length>1&&!int.TryParse(data[1], out colorIndex))
                        {
                            colorIndex = -1;
                        }
                        _colored[imgIndex] = colorIndex;
                    }
                }
                IsLoaded = true;
            }
            else
            {
                var size = Math.Max(10, Math.Min(_colorPanel.Width / 3, _colorPanel.Height / 3) * 0.9);
                foreach (Button button in _colorPanel.Children)
                {
                    button.HeightRequest = button.WidthRequest = size;
                }
            }

            //计算高度
            var data0 = imgs[0].Split(':')[1].Split(',');
            double scaleHeight = double.Parse(data0[3]);
            // When the first part is taller than the canvas, the canvas is enlarged proportionally
            // and no bitmaps are made now. For example, a 300-unit view, a 900-pixel canvas and a
            // height of 1200 request 401 units; the next paint at the new size loads them.
            if (scaleHeight > _containerSize.Height)
            {
                canvasView.HeightRequest = canvasView.Height * (scaleHeight / _containerSize.Height) + 1;
                return;
            }
            // The scale is the smaller fit ratio of the two sides, but never below 1, so parts are
            // enlarged and never shrunk.
            double scale = Math.Max(1, Math.Min(_containerSize.Width / double.Parse(data0[2]), (_containerSize.Height) / (scaleHeight)));
            // The horizontal offset centres the unscaled width of the first part and is never
            // negative.
            double offsetX = Math.Max(0, (_containerSize.Width - double.Parse(data0[2])) / 2);
            for (int i = 0; i < imgs.Length; i++)
            {
                // Subtracting one turns the stored id into a palette index; an uncoloured -1
                // becomes -2, which CreateImage leaves unpainted.
                var im = CreateImage(imgs[i], scale, offsetX, _colored[i] - 1);
                bitmapCollection.Add(im);
            }
        }


        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (width <= 0 || height <= 0)
            {
                return;
            }

            // Load completion is reported only once a real, non-zero size has been given.
            RaiseLoadCompleted();
        }

        Button CreateButton(int index, double size)
        {
            // The 1-based StyleId lets -1 in _selectedId stand for no choice.
            Button button = new Button
            {
                WidthRequest = size,
                HeightRequest = size,
                StyleId = (index + 1).ToString(),
                BackgroundColor = Colors[index],
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
            };
            
            button.Clicked += Color_Clicked;
            return button;
        }

        /// <summary>
        /// Loads one part of the picture (see LoadImagePart) and colours it with colorIndex when that
        /// is 0 or more. Its first pixels are kept in _initColor to take the colour off again.
        /// </summary>
        TouchManipulationBitmap CreateImage(string image, double scale, double offsetX, int colorIndex)
        {
            var bitmap = LoadImagePart(image, scale, offsetX, out var matrix);
            // The snapshot is taken before any colouring so that ResetImageColor can bring back
            // the plain part.
            _initColor.Add(bitmap.Pixels);
            if (colorIndex >= 0)
            {
                SetImageColor(bitmap, colorIndex);
            }
            return new TouchManipulationBitmap(bitmap) { Matrix = matrix };
        }

        void SetImageColor(SKBitmap bitmap, int colorIndex)
        {
            // Color channels run from 0 to 1, so each is scaled to a byte; #E60013 gives red 230.
            Color color = Colors[colorIndex];
            SKColor newColor =
                new SKColor((byte)(color.R * 255),
                            (byte)(color.G * 255),
                            (byte)(color.B * 255),
                            (byte)(color.A * 255));

            SKColor[] originalColors = bitmap.Pixels;
            SKColor[] modifiedColors = bitmap.Pixels;

            for (int pixelIndex = 0; pixelIndex < originalColors.Length; pixelIndex++)
            {
                SKColor originalColor = originalColors[pixelIndex];
                // Every other pixel, whatever its alpha, becomes the new colour, while the outline
                // and surrounding area stay as they were.
                if (originalColor != OuterColor && originalColor != EdgeColor)
                {
                    modifiedColors[pixelIndex] = newColor;
                }
            }
            bitmap.Pixels = modifiedColors;
        }

        void ResetImageColor(SKBitmap bitmap, int index)
        {
            // The snapshot is taken from the part's position in the list, so index must be the
            // same index used in bitmapCollection.
            SKColor[] originalColors = _initColor[index];
            SKColor[] modifiedColors = bitmap.Pixels;

            for (int pixelIndex = 0; pixelIndex < modifiedColors.Length; pixelIndex++)
            {
                modifiedColors[pixelIndex] = originalColors[pixelIndex];
            }
            bitmap.Pixels = modifiedColors;
        }

        public override TitleResult GetResult(bool isTimeout)
        {
            Result.Answer = string.Empty;
            if (answerlabels != null)
            {
                // The answer is built in the order text, then image 0 (only when it is clickable),
                // then every coloured image. The image 0 entry follows any text set just above.
                // Uncoloured images other than 0 are left out.
                Result.Answer = $"{answerlabels.customLabel.GetTextValue(false)}||";
            }
            if (_firstImageClickable)
            {
                Result.Answer += $"{0}|{_colored[0]}||";
            }
            for (var i = 1; i < _colored.Count; i++)
            {
                if (_colored[i] != -1)
                {
                    Result.Answer += $"{i}|{_colored[i]}||";
                }
            }
            // Trailing separators are removed; for example, text "abc" with parts 1 and 3 coloured
            // 3 and 5 gives "abc||1|3||3|5", and an empty text with nothing coloured gives an
            // empty answer.
            Result.Answer = Result.Answer.TrimEnd('|');

            return Result;
        }
    }
}
