using Xamarin.Forms;

namespace Wellavio.Shared.Effect
{
    public class EffectIds
    {
        /// <summary>
        /// Must equal the resolution group name the platform projects register. Each id is this
        /// group plus "." plus a name, for example "Com.Only.Wellavio.GridTappedEffect".
        /// </summary>
        public const string EFFECT_RESOLUTION_GROUP_NAME = "Com.Only.Wellavio";
       
        public static string AnimatableButtonEffect = $"{EFFECT_RESOLUTION_GROUP_NAME}.AnimatableButtonEffect";
        public static string SnapshotableEffect = $"{EFFECT_RESOLUTION_GROUP_NAME}.SnapshotableEffect";
        //xf效果
        public static string SkiaSharpTouchEffect = $"{EFFECT_RESOLUTION_GROUP_NAME}.SkiaSharpTouchEffect";
        public static string GridTappedEffect = $"{EFFECT_RESOLUTION_GROUP_NAME}.GridTappedEffect";
        public static string ImageTappedEffect = $"{EFFECT_RESOLUTION_GROUP_NAME}.ImageTappedEffect";
    }
}
