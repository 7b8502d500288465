/*
 * Plays short sound effects from the app's assets through a SoundPool of up to ten simultaneous
 * streams, registered as the Android ISoundManager. PlaySound goes through NewSound, which loads
 * each file under SoundPath once, caches its sound id by filename, and plays it at EffectsVolume
 * on both channels. The session methods pause and resume every active pool stream. Below API 21 no
 * pool is built, so _soundPool stays null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Media;
using Wellavio.Shared.Interface;
using Xamarin.Essentials;

[assembly: Xamarin.Forms.Dependency(typeof(Wellavio.Shared.Droid.DroidSoundManager))]
namespace Wellavio.Shared.Droid
{
    public class DroidSoundManager : ISoundManager
    {
        readonly SoundPool _soundPool;

        /// <summary>
        /// When false, PlaySound returns false without loading or playing anything.
        /// </summary>
        public bool EffectsOn { get; set; } = true;
        public float EffectsVolume { get; set; } = 1f;
        public string SoundPath { get; set; } = "Sounds";

        /// <summary>
        /// Initializes the sound engine.
        /// </summary>
        public DroidSoundManager()
        {
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
            {
                AudioAttributes audioAttributes = new AudioAttributes.Builder()
                    .SetUsage(AudioUsageKind.Game)
                    .SetContentType(AudioContentType.Music)
                    .Build();
                _soundPool = new SoundPool.Builder()
                    .SetAudioAttributes(audioAttributes)
                    .SetMaxStreams(10)
                    .Build();
            }

            ActivateAudioSession();
        }

        /// <summary>
        /// Activates the audio session.
        /// </summary>
        public void ActivateAudioSession()
        {
        }

        /// <summary>
        /// Deactivates the audio session.
        /// </summary>
        public void DeactivateAudioSession()
        {
            // AutoPause pauses every stream the pool is playing, and ReactivateAudioSession
            // resumes those with AutoResume.
            _soundPool.AutoPause();
        }

        public void ReactivateAudioSession()
        {
            _soundPool.AutoResume();
        }

        /// <summary>
        /// Plays a sound.
        /// </summary>
        /// <param name="filename">Name of sound file including extension needs to be included.</param>
        /// <returns></returns>
        public async Task<bool> PlaySound(string filename)
        {
            if (!EffectsOn)
            {
                return false;
            }

            var result = await NewSound(filename, EffectsVolume);

            // SoundPool returns stream id 0 when playback fails, so any nonzero id counts as
            // success.
            return result != 0;
        }

        private readonly Dictionary<string, int> _sounds = new Dictionary<string, int>();

        async Task<int> NewSound(string filename, float defaultVolume)
        {
            if (!_sounds.ContainsKey(filename))
            {
                var fd = Platform.CurrentActivity.Assets.OpenFd(Path.Combine(SoundPath, filename));
                var soundId = await _soundPool.LoadAsync(fd, 0);
                // A zero id is treated as a failed load: nothing is cached, so a later call tries
                // to load again.
                if (soundId == 0)
                {
                    return 0;
                }
                // The dictionary is checked again after the await because another call for the
                // same file may have cached an id in the meantime; the duplicate load is then
                // unloaded and the cached id is used.
                if (_sounds.ContainsKey(filename))
                {
                    _soundPool.Unload(soundId);
                }
                else
                {
                    _sounds.Add(filename, soundId);
                }
            }
            // Arguments: the same volume left and right, priority 0, loop 0 (play once), and
            // normal rate 1.0.
            return _soundPool.Play(_sounds[filename], defaultVolume, defaultVolume, 0, 0, 1.0f);
        }
    }
}
