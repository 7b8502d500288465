// Stand-in for FFImageLoading.Forms (not served here): CachedImage is a Xamarin.Forms Image that keeps its transformations.
using System.Collections.Generic;
using FFImageLoading.Work;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    /// <summary>
    /// Here a plain Forms Image: no caching, fading or transforming, unlike FFImageLoading's
    /// CachedImage, a View doing all three.
    /// </summary>
    public class CachedImage : Image
    {
        public static readonly BindableProperty TransformationsProperty = BindableProperty.Create(
            nameof(Transformations), typeof(List<ITransformation>), typeof(CachedImage),
            defaultValueCreator: b => new List<ITransformation>(),
            coerceValue: (b, v) => v ?? new List<ITransformation>());

        public static readonly BindableProperty FadeAnimationEnabledProperty = BindableProperty.Create(
            nameof(FadeAnimationEnabled), typeof(bool), typeof(CachedImage), true);

        public List<ITransformation> Transformations
        {
            get { return (List<ITransformation>)GetValue(TransformationsProperty); }
            set { SetValue(TransformationsProperty, value); }
        }

        public bool FadeAnimationEnabled
        {
            get { return (bool)GetValue(FadeAnimationEnabledProperty); }
            set { SetValue(FadeAnimationEnabledProperty, value); }
        }
    }
}
