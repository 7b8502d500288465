/*
 * Plugs an otherwise unchanged Xamarin.Forms label renderer in for every CustomLabel on Android,
 * so CustomLabel draws exactly as a standard Label.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Wellavio.Shared;
using Wellavio.Shared.Droid;
using Wellavio.Shared.Control;
using Xamarin.Forms;
using AColor = Android.Graphics.Color;
using AView = Android.Views.View;


[assembly: ExportRenderer(typeof(CustomLabel), typeof(Wellavio.Teacher.Droid.CustomLabelFastRenderer))]
namespace Wellavio.Teacher.Droid
{
    public class CustomLabelFastRenderer : Xamarin.Forms.Platform.Android.LabelRenderer
    {
        public CustomLabelFastRenderer(Context context) : base(context)
        {
        }
    }
}
