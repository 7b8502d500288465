/*
 * Renders the native container of an ISnapshotable element into a PNG file on demand. OnAttached
 * stores the container and, when the element also carries the shared SnapshotableEffect, hands the
 * element a delegate to SnapshotableEffect_Snapshot through OnSnapshot. The element later calls
 * that delegate with a target path. The snapshot draws the container onto a white bitmap, scales
 * it and writes it to the file, then reports the outcome through its return value and the optional
 * callback.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Wellavio.Shared.Control;
using Wellavio.Shared.Effect;
using Wellavio.Shared.Interface;
using System;
using System.IO;
using System.Linq;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportEffect(typeof(Wellavio.Shared.Droid.Effects.SnapshotableEffect), "SnapshotableEffect")]
namespace Wellavio.Shared.Droid.Effects
{
    /// <summary>
    /// 快照效果。
    /// </summary>
    public class SnapshotableEffect : PlatformEffect
    {
        /// <summary>
        /// Set on attach and read by every snapshot; OnDetached leaves both this field and the
        /// element's OnSnapshot delegate in place.
        /// </summary>
        private ViewGroup uiView;

        protected override void OnAttached()
        {
            uiView = Container;
            if (Element is ISnapshotable)
            {
                var item = Element.Effects.FirstOrDefault(e => e is Wellavio.Shared.Effect.SnapshotableEffect);
                if (item is Wellavio.Shared.Effect.SnapshotableEffect)
                {
                    if (uiView != null)
                        (Element as ISnapshotable).OnSnapshot = SnapshotableEffect_Snapshot;
                }
            }
        }

        protected override void OnDetached()
        {
        }

        /// <summary>
        /// Returns false when no container was stored or when writing throws. isNeedToSavedPhoto is
        /// not read here. saveComplete is invoked only after a successful write, and only with
        /// true.
        /// </summary>
        bool SnapshotableEffect_Snapshot(string file, bool isHigh, bool isNeedToSavedPhoto = false, Action<bool> saveComplete = null)
        {
            if (uiView == null)
                return false;
            int height = uiView.Height;
            // For a ScrollView, the bitmap height becomes the sum of its children's heights, so
            // content scrolled off screen still fits. Each child is also given a white background.
            if (uiView is ScrollView scrollView)
            {
                height = 0;
                for (int index = 0; index < scrollView.ChildCount; index++)
                {
                    var view = scrollView.GetChildAt(index);
                    height += view.Height;
                    view.SetBackgroundColor(Android.Graphics.Color.White);
                }
            }

            // The canvas is filled white before the view draws itself, so transparent areas come
            // out white in the PNG.
            Bitmap bitmap = Bitmap.CreateBitmap(uiView.Width, height, Bitmap.Config.Argb8888);
            Canvas canvas = new Canvas(bitmap);
            canvas.DrawColor(Android.Graphics.Color.White);
            uiView.Draw(canvas);
            try
            {
                // Any existing file at the path is removed before FileMode.Create opens it.
                if (File.Exists(file))
                {
                    File.Delete(file);
                }

                bool ret = false;
                using (var stream = new FileStream(file, FileMode.Create))
                {
                    // The output size follows the matrix. For a 1080 by 2000 view, isHigh gives
                    // 1080 by 2060 (the height times 1.03); otherwise the result is 324 by 600.
                    var matrix = new Matrix();
                    if (isHigh)
                        matrix.PostScale(1, 1.03f);
                    else
                        matrix.PostScale(0.3f, 0.3f);

                    // The scaled copy is recycled inside the using block. The source bitmap and
                    // canvas are released in finally on every path, including a failed write.
                    var cropBitmap = Bitmap.CreateBitmap(bitmap, 0, 0, uiView.Width, height, matrix, true);
                    ret = cropBitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
                    cropBitmap.Recycle();
                }

                if (ret && saveComplete != null)
                    saveComplete(true);

                return ret;
            }
            catch (Exception)
            {
            }
            finally
            {
                canvas.Dispose();
                bitmap.Recycle();
            }

            // Reached only when an exception was caught above.
            return false;
        }
    }
}
