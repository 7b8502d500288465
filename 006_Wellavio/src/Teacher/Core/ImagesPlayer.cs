/*
 * Cached image that plays a comma-separated list of image sources as a frame animation. Setting
 * Items splits the string into _imageList, uses the last entry as DefaultSource if none is set,
 * and rebuilds the Animation with one child per frame. Setting IsPlaying to true commits that
 * animation, which repeats for as long as IsPlaying stays true. Setting it to false aborts the
 * animation and shows DefaultSource again.
 */
using System;
using System.Linq;
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class ImagesPlayer : CachedImage
    {
        private static readonly char[] ImageSplitter = new[] { ',' };

        public static readonly BindableProperty ItemsProperty = BindableProperty.Create(
            nameof(Items),
            typeof(string),
            typeof(ImagesPlayer),
            null,
            BindingMode.TwoWay,
            propertyChanged: (obj, oldVal, newVal) =>
            {
                var player = obj as ImagesPlayer;
                if (newVal == null)
                {
                    player._imageList = null;
                    return;
                }
                // Spaces are stripped before splitting, so "a.png, b.png" becomes "a.png,b.png". A
                // value made only of spaces clears the list.
                var text = newVal.ToString().Replace(" ", "");
                if (string.IsNullOrEmpty(text))
                {
                    player._imageList = null;
                    return;
                }
                // RemoveEmptyEntries drops gaps, so "a,,b," yields two frames.
                player._imageList = text.Split(ImageSplitter, StringSplitOptions.RemoveEmptyEntries);
                // A DefaultSource that was already set is kept; otherwise the last frame becomes
                // the resting image.
                if (player.DefaultSource == null)
                    player.DefaultSource = player._imageList.Last();
                // Rebuilding here makes a new list replace the old frames for the next commit.
                player.InitAnimation();
            });

        public static readonly BindableProperty DefaultSourceProperty = BindableProperty.Create(
            nameof(DefaultSource),
            typeof(string),
            typeof(ImagesPlayer),
            null,
            BindingMode.TwoWay,
            propertyChanged: (obj, oldVal, newVal) =>
            {
                var player = obj as ImagesPlayer;
                // While the animation runs it owns Source, so a new default only takes effect
                // after playback stops.
                if (!player.IsPlaying)
                    player.Source = newVal?.ToString();
            });

        public static readonly BindableProperty IsPlayingProperty = BindableProperty.Create(
            nameof(IsPlaying),
            typeof(bool),
            typeof(ImagesPlayer),
            false,
            BindingMode.TwoWay,
            propertyChanged: (obj, oldVal, newVal) =>
            {
                var player = obj as ImagesPlayer;
                if ((bool)newVal)
                {
                    // With no frames nothing is committed, although IsPlaying remains true.
                    if (player._imageList == null)
                        return;
                    if (player._animation == null)
                        player.InitAnimation();
                    // The rate is 200 ms per tick and the length is 200 ms times the frame count,
                    // so 5 frames give a 1000 ms cycle. The repeat callback reads IsPlaying, so
                    // the cycle restarts until it is set to false.
                    player._animation.Commit(player, "ImagesPlayerAnimation", 200, (uint)(200 * player._imageList.Length), null,
                        null, () => player.IsPlaying);
                }
                else
                {
                    player.AbortAnimation("ImagesPlayerAnimation");
                    player.Source = player.DefaultSource;
                }
            });

        public string Items
        {
            get { return (string)GetValue(ItemsProperty); }
            set
            {
                if (string.Equals(Items, value, StringComparison.Ordinal))
                    return;
                SetValue(ItemsProperty, value);
                OnPropertyChanged(nameof(Items));
            }
        }

        public string DefaultSource
        {
            get { return (string)GetValue(DefaultSourceProperty); }
            set
            {
                if (string.Equals(DefaultSource, value, StringComparison.Ordinal))
                    return;
                SetValue(DefaultSourceProperty, value);
                OnPropertyChanged(nameof(DefaultSource));
            }
        }

        public bool IsPlaying
        {
            get { return (bool)GetValue(IsPlayingProperty); }
            set
            {
                if (IsPlaying == value)
                    return;
                SetValue(IsPlayingProperty, value);
                OnPropertyChanged(nameof(IsPlaying));
            }
        }

        private string[] _imageList;
        private Animation _animation;

        public ImagesPlayer()
        {
        }

        /// <summary>
        /// Needs a non-null _imageList; both callers set or check it first.
        /// </summary>
        private void InitAnimation()
        {
            _animation = new Animation();
            // Frame i owns the progress window from i*step+0.01 to (i+1)*step. With 4 frames:
            // 0.01–0.25, 0.26–0.5, 0.51–0.75 and 0.76–1.0. The 0.01 offset keeps each window
            // starting after the previous one ends.
            var step = 1.0 / _imageList.Length;
            for (int i = 0; i < _imageList.Length; i++)
            {
                // Copying to a loop-local variable gives each child callback its own image path to
                // assign to Source.
                var image = _imageList[i];
                _animation.Add(step * i + 0.01, step * (i + 1), new Animation((x) => Source = image));
            }
        }
    }
}
