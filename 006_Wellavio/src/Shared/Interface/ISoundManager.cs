/*
 * Sound effect settings, meaning an on/off switch, volume and SoundPath, plus audio session
 * activate, deactivate and reactivate calls and an awaitable PlaySound that returns a bool.
 */
using System.Threading.Tasks;

namespace Wellavio.Shared.Interface
{
    public interface ISoundManager
    {
        bool EffectsOn { get; set; }
        float EffectsVolume { get; set; }
        string SoundPath { get; set; }

        void ActivateAudioSession();
        void DeactivateAudioSession();
        void ReactivateAudioSession();

        Task<bool> PlaySound(string filename);
    }
}
