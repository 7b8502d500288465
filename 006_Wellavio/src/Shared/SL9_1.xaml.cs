/*
 * Shows a colouring exercise: a 3×3 grid of colour buttons, and a picture made of image parts
 * drawn on a SkiaSharp canvas. Picking a colour stores its 1-based id in _selectedId. A tap then
 * fills the topmost part under the finger, or takes the colour off if the part already has that
 * colour. _colored holds each part's colour id, indexed like bitmapCollection and _initColor.
 * LoadImages fills _colored from Result.Answer on the first load, and GetResult writes it back in
 * the same "index|colour||" form. The first part is colourable only when it is the sole image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

using Wellavio.Shared.Control;
using Wellavio.Shared.Control.SkiaSharp;
using Wellavio.Shared.Model;

namespace Wellavio.Shared
{
    public partial class SL9_1 : TemplateBase
    {
        /// <summary>
        /// Wraps the first underlined entry of the last subtitle line that has one; it stays null
        /// when no line has an entry.
        /// </summary>
        private AnswerLabel answerlabels;

        private static readonly Color[] Colors =
        {
            Color.FromHex("#920883"),
            Color.FromHex("#E60013"),
            Color.FromHex("#6A3907"),
            Color.FromHex("#FF9999"),
            Color.FromHex("#00A1E9"),
            Color.FromHex("#000011"),
            Color.FromHex("#FEF107"),
            Color.FromHex("#019139"),
            Color.FromHex("#EA5515")
        };

        /// <summary>
        /// Fully transparent pixels count as outside a part, and SetImageColor never recolours
        /// them.
        /// </summary>
        private static readonly SKColor OuterColor = new SKColor(0x00, 0x00, 0x00, 0x00);
        /// <summary>
        /// Opaque black pixels are outlines and keep their colour. The palette's #000011 differs
        /// from this, so a part filled with it can still be recoloured.
        /// </summary>
        private static readonly SKColor EdgeColor = new SKColor(0x00, 0x00, 0x00, 0xFF);

        /// <summary>
        /// Holds the canvas size in pixels from the last paint; a change triggers LoadImages.
        /// </summary>
        private Size _containerSize;

        /// <summary>
        /// Holds the 1-based id of the chosen colour (the button StyleId), or -1 when no colour is
        /// chosen and taps do nothing.
        /// </summary>
        private int _selectedId = -1;
        private bool _firstImageClickable;

        /// <summary>
        /// Holds one 1-based colour id per image part, or -1 for uncoloured.
        /// </summary>
        private List<int> _colored = new List<int>();
        /// <summary>
        /// Holds each part's pixels from before any colouring, at the same index as
        /// bitmapCollection.
        /// </summary>
        private List<SKColor[]> _initColor = new List<SKColor[]>();

        /// <summary>
        /// Holds the parts in drawing order; hit testing walks it backwards so the part drawn last
        /// wins.
        /// </summary>
        List<TouchManipulationBitmap> bitmapCollection =
           new List<TouchManipulationBitmap>();

        public SL9_1()
        {
            InitializeComponent();

            _container.BackgroundColor = Color.White;
            Orientation = ScrollOrientation.Both;
        }

        public void Clear()
        {
            // Shrinks every colour button back to normal size, undoing the 1.2 highlight.
            if (_colorPanel.Children.Count > 0)
            {
                foreach (var va in _colorPanel.Children)
                {
                    ((Button) va).Scale = 1; // init
                }
            }

            _selectedId = -1;

            if (bitmapCollection.Count > 0)
            {
                // Each part gets its saved pixels back and its colour entry set to -1. The bounds
                // check covers parts that exist before _colored has grown to match.
                for (int n = bitmapCollection.Count - 1; n >= 0; n--)
                {
                    TouchManipulationBitmap touchBitmap = bitmapCollection[n];

                    ResetImageColor(touchBitmap.Bitmap, n);

                    if (_colored.Count > n)
                    {
                        _colored[n] = -1;
                    }

                    canvasView.InvalidateSurface();
                }
            }
        }

        public override void Init()
        {
            Clear();

            base.Init();

            _description.Text = Description;

            // Splits the subtitle into lines at "<br>". Only the first underline entry of a line
            // becomes tappable and prefilled with the first segment of the stored answer.
            if (!string.IsNullOrEmpty(SubTitle.Title.Trim()))
            {
                _stackLayout.Children.Clear();
                foreach (var s in SubTitle.Title.Split(new string[] { "<br>" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    UnderlineLayout cl = new UnderlineLayout(s, false, 0);

                    if (cl.returnUnderLineEntrys.Count > 0)
                    {
                        TapGestureRecognizer tgr = new TapGestureRecognizer();
                        tgr.Tapped += UnderlineTgr_Tapped;
                        cl.returnUnderLineEntrys[0].GestureRecognizers.Add(tgr);

                        string[] res = Result.Answer.Split(WorkbookAnswerJudgement.ANSWER_SPLITTER2, StringSplitOptions.None);
                        cl.returnUnderLineEntrys[0].AddText(res[0]);
                        answerlabels = new AnswerLabel(cl.returnUnderLineEntrys[0] ,false);
                    }
                    _stackLayout.Children.Add(cl);
                }
            }
        }

        private void Color_Clicked(object sender, EventArgs e)
        {
            foreach (Button b in _colorPanel.Children)
            {
                // Only the tapped button is enlarged, which marks it as the current colour.
                b.Scale = b == sender ? 1.2 : 1;
            }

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

            // The first paint, and any resize, rebuilds the bitmaps because their scale and
            // position depend on the surface size.
            if ((e.Info.Width != _containerSize.Width) || (e.Info.Height != _containerSize.Height))
            {
                _containerSize.Width = e.Info.Width;
                _containerSize.Height = e.Info.Height;
                LoadImages();
            }

            foreach (TouchManipulationBitmap touchBitmap in bitmapCollection)
            {
                touchBitmap.Paint(canvas);
            }
        }

        void OnTouchEffectAction(object sender, TouchActionEventArgs args)
        {
            if (answerlabels != null)
            {
                answerlabels.Selected = false;
            }

            if (_selectedId == -1)
            {
                return;
            }

            Point pt = args.Location;
            // Converts view units to canvas pixels. On a 1080-pixel-wide canvas shown 360 units
            // wide, a touch at x=100 maps to 300.
            SKPoint point = new SKPoint((float)(canvasView.CanvasSize.Width * pt.X / canvasView.Width),
                                        (float)(canvasView.CanvasSize.Height * pt.Y / canvasView.Height));

            switch (args.Type)
            {
                case TouchActionType.Pressed:
                    // Check for hitting bitmap
                    for (int n = bitmapCollection.Count - 1; n >= 0; n--)
                    {
                        // When there are several images, part 0 is the base picture and ignores
                        // taps.
                        if ((!_firstImageClickable) && (n == 0))
                        {
                            continue;
                        }

                        TouchManipulationBitmap touchBitmap = bitmapCollection[n];

                        if (touchBitmap.HitTest(point))
                        {
                            // Do the painting
                            if (_colored[n] == _selectedId)
                            {
                                ResetImageColor(touchBitmap.Bitmap, n);
                                _colored[n] = -1;
                            }
                            else
                            {
                                // Colors is 0-based and ids are 1-based, hence the subtraction.
                                SetImageColor(touchBitmap.Bitmap, _selectedId - 1);
                                _colored[n] = _selectedId;
                            }

                            // Request a redraw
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

        private void LoadImages()
        {
            bitmapCollection.Clear();
            _initColor.Clear();

            string[] results = Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None);
            string[] images = SubTitle.Image.Split('|');

            // Buttons and saved colours are built and parsed only on the first load. Later reloads
            // only resize the buttons to the new panel size.
            if (!IsLoaded)
            {
                _colorPanel.Children.Clear();

                // Each button is 90% of a third of the panel's smaller side, with a floor of 10. A
                // 300×240 panel gives min(100, 80) × 0.9 = 72.
                double size = Math.Max(10, Math.Min(_colorPanel.WidthRequest / 3, _colorPanel.HeightRequest / 3) * 0.9);

                for (int n = 0; n < Colors.Length; n++)
                {
                    int c = n % 3;
                    int r = n / 3;

                    Button button = CreateButton(n, size);

                    _colorPanel.Children.Add(button, c, r);
                }

                _colored.Clear();

                _firstImageClickable = images.Length == 1;

                for (int n = 0; n < images.Length; n++)
                {
                    _colored.Add(-1);
                }

                // For template "L9-3" the first "||" entry is the answer text, so parsing starts
                // at entry 1.
                for (int n = (Template == "L9-3" ? 1 : 0); n < results.Length; n++)
                {
                    string[] set = results[n].Split('|');

                    int imgInd = -1;

                    // An entry whose first field is not an integer is skipped. One without a
                    // colour field leaves the part at -1.
                    if (!int.TryParse(set[0], out imgInd)) continue;

                    int colInd = -1;

                    if (set.Length > 1 && !int.TryParse(set[1], out colInd))
                        colInd = -1;

                    _colored[imgInd] = colInd;
                }
                IsLoaded = true;
            }
            else
            {
                double size = Math.Max(10, Math.Min(_colorPanel.Width / 3, _colorPanel.Height / 3) * 0.9);
                foreach (Button button in _colorPanel.Children)
                {
                    button.HeightRequest = button.WidthRequest = size;
                }
            }

            // The first image spec after ':' is a comma list; fields 2 and 3 are read as the
            // picture's width and height.
            string[] pos = images[0].Split(':')[1].Split(',');

            double imgH = double.Parse(pos[3]);

            // A picture taller than the surface makes the canvas taller and loads nothing. With an
            // 800-pixel surface, a 1200-high image and a view 400 tall, HeightRequest becomes 601.
            // Once the surface is repainted at its new size, the size check reloads.
            if (imgH > _containerSize.Height)
            {
                canvasView.HeightRequest = canvasView.Height * (imgH / _containerSize.Height) + 1;
                return;
            }

            // The scale fits the picture into the surface but never shrinks it below 1. posx
            // centres the picture horizontally, or is 0 when the picture is wider.
            double scale = Math.Max(1, Math.Min(_containerSize.Width / double.Parse(pos[2]), _containerSize.Height / imgH));
            double posx = Math.Max(0, (_containerSize.Width - double.Parse(pos[2])) / 2);

            for (int n = 0; n < images.Length; n++)
            {
                TouchManipulationBitmap touchBitmap =
                    CreateImage(images[n], scale, posx, _colored[n] - 1);

                bitmapCollection.Add(touchBitmap);
            }
        }

        private Button CreateButton(int index, double size)
        {
            Button button = new Button
            {
                WidthRequest = size,
                HeightRequest = size,
                StyleId = (index + 1).ToString(),
                BackgroundColor = Colors[index],
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            button.Clicked += Color_Clicked;

            return button;
        }

        /// <summary>
        /// Loads one part of the picture (see LoadImagePart) and colours it with colorIndex when that
        /// is 0 or more. Its first pixels are kept in _initColor to take the colour off again.
        /// </summary>
        private TouchManipulationBitmap CreateImage(string image, double scale, double offsetX, int colorIndex)
        {
            var bitmap = LoadImagePart(image, scale, offsetX, out var matrix);
            _initColor.Add(bitmap.Pixels);
            if (colorIndex >= 0)
            {
                SetImageColor(bitmap, colorIndex);
            }
            return new TouchManipulationBitmap(bitmap) { Matrix = matrix };
        }

        private void SetImageColor(SKBitmap bitmap, int colorIndex)
        {
            // Xamarin colour channels run from 0 to 1 and are scaled to bytes; #E60013 gives red
            // 230.
            Color color = Colors[colorIndex];
            SKColor skColor = new SKColor((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255), (byte)(color.A * 255));
            SKColor[] orig = bitmap.Pixels;
            for (int n = 0; n < orig.Length; n++)
            {
                // Every pixel that is neither transparent nor outline black is overwritten, so
                // shading inside a part is lost until ResetImageColor.
                if (orig[n] != OuterColor && orig[n] != EdgeColor)
                {
                    orig[n] = skColor;
                }
            }
            bitmap.Pixels = orig;
        }

        private void ResetImageColor(SKBitmap bitmap, int index)
        {
            // The index must match the part's position in bitmapCollection, because _initColor was
            // filled in the same order.
            SKColor[] orig = _initColor[index];
            SKColor[] current = bitmap.Pixels;
            for (int n = 0; n < current.Length; n++)
            {
                current[n] = orig[n];
            }
            bitmap.Pixels = current;
        }

        public override TitleResult GetResult(bool isTimeout)
        {
            // The result is the answer text, then "index|colour" pairs, each followed by "||".
            // With text "abc", part 0 not clickable and _colored [-1, 3, -1, 5], it builds
            // "abc||1|3||3|5||" and trims it to "abc||1|3||3|5".
            string res = "";

            if (answerlabels != null)
            {
                res = answerlabels.customLabel.GetTextValue(false) + "||";
            }

            // Part 0 is always written when it is clickable, even when uncoloured (-1). Other
            // parts are written only when coloured.
            if (_firstImageClickable)
            {
                res += string.Format("{0}|{1}||", 0, _colored[0]);
            }

            for(int n = 1; n < _colored.Count; n++)
            {
                if(_colored[n] != -1)
                {
                    res += string.Format("{0}|{1}||", n, _colored[n]);
                }
            }

            Result.Answer = res.TrimEnd('|');

            return Result;
        }
    }
}
