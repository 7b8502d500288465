/*
 * Replaces the renderer for every Xamarin.Forms Frame and paints a rounded outline on top of each
 * drawn frame. OnElementChanged keeps the current Frame. Draw first lets the base frame paint,
 * then strokes a 3-pixel rounded rectangle across the whole canvas in that Frame's BorderColor.
 */
using Android.Content;
using Android.Graphics;
using Wellavio.Shared.Control;
using Wellavio.Shared.Droid.Renderers;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Frame), typeof(Wellavio.Shared.Droid.Renderers.CustomFrameRenderer))]
namespace Wellavio.Shared.Droid.Renderers
{
    /// <summary>
    /// 自定义卡片渲染器。
    /// </summary>
    public class CustomFrameRenderer : FrameRenderer
    {
        /// <summary>
        /// 初始化自定义卡片渲染器。
        /// </summary>
        /// <param name="context">Android 上下文。</param>
        public CustomFrameRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Holds the latest element from OnElementChanged. It is null until the first change, or
        /// when the new element is null, and in that case the outline is drawn in aqua.
        /// </summary>
        private Xamarin.Forms.Frame _frame;

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Frame> e)
        {
            base.OnElementChanged(e);
            this._frame = e.NewElement;
        }

        public override void Draw(Canvas canvas)
        {
            base.Draw(canvas);
            // The corner radius is fixed at 5 density-independent units, whatever the Frame's own
            // CornerRadius is; DrawOutline converts it to pixels.
            this.DrawOutline(canvas, canvas.Width, canvas.Height, 5);
        }

        /// <summary>
        /// A new paint, path and rectangle are created and disposed on every draw. The rectangle
        /// spans from 0,0 to the canvas width and height, and the stroke is centered on that edge.
        /// Context.ToPixels multiplies by the display density, so at a density of 3 the corners get
        /// a 15-pixel radius.
        /// </summary>
        private void DrawOutline(Canvas canvas, int width, int height, float cornerRadius)
        {
            var paint = new Paint { AntiAlias = true };
            using (paint)
            {
                var path = new Android.Graphics.Path();
                using (path)
                {
                    var direction = Android.Graphics.Path.Direction.Cw;
                    using (direction)
                    {
                        var style = Paint.Style.Stroke;
                        using (style)
                        {
                            var rect = new RectF(0, 0, width, height);
                            using (rect)
                            {
                                var xCorner = Context.ToPixels(cornerRadius);
                                var yCorner = Context.ToPixels(cornerRadius);
                                path.AddRoundRect(rect, xCorner, yCorner, direction);
                                paint.StrokeWidth = 3;
                                paint.SetStyle(style);
                                paint.Color = this._frame == null
                                    ? Android.Graphics.Color.Aqua
                                    : this._frame.BorderColor.ToAndroid();

                                canvas.DrawPath(path, paint);
                            }
                        }
                    }
                }
            }
        }
    }
}
