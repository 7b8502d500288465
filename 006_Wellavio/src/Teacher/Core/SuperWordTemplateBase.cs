/*
 * Provides the shared base for word templates, holding the question data (options, voice file,
 * word, translation) and the Result object. Each property setter returns early on an equal value
 * and otherwise raises PropertyChanged for bindings. Subclasses override Init to build their UI
 * from these properties and call RaiseLoadCompleted when done. They override GetResult to fill in
 * Result, and the defaults do nothing in Init and return Result unchanged.
 */
using System.Collections.Generic;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class SuperWordTemplateBase : ContentView
    {
        private List<WordItem> _chooseTranslationOptions;

        /// <summary>
        /// Uses Equals, which for a List compares references. Assigning the same list instance
        /// again raises no notification, while a different list with equal items does.
        /// </summary>
        public List<WordItem> ChooseTranslationOptions
        {
            get => _chooseTranslationOptions;
            set
            {
                if (Equals(ChooseTranslationOptions, value))
                {
                    return;
                }

                _chooseTranslationOptions = value;
                OnPropertyChanged();
            }
        }

        private string _voiceFile;

        public string VoiceFile
        {
            get => _voiceFile;
            set
            {
                // Uses ordinal comparison, so only an exactly identical string, or null against
                // null, skips the notification.
                if (string.Equals(_voiceFile, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _voiceFile = value;
                OnPropertyChanged();
            }
        }

        private string _translation;

        public string Translation
        {
            get => _translation;
            set
            {
                if (string.Equals(_translation, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _translation = value;
                OnPropertyChanged();
            }
        }

        private string _word;

        public string Word
        {
            get => _word;
            set
            {
                if (string.Equals(_word, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _word = value;
                OnPropertyChanged();
            }
        }

        private WordResult _result;

        /// <summary>
        /// SuperWordTemplate4 reads Answer from this object in Init to restore a choice and writes
        /// into it in GetResult, so it must be set before Init runs.
        /// </summary>
        public WordResult Result
        {
            get => _result;
            set
            {
                if (Equals(_result, value))
                {
                    return;
                }

                _result = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Raised only through RaiseLoadCompleted, where the null-conditional call does nothing
        /// when there are no subscribers.
        /// </summary>
        public event System.Action LoadCompleted;

        public void RadioChanged(string nu)
        {
        }

        public virtual WordResult GetResult(bool isTimeout) => Result;

        public virtual void Init()
        {
        }

        public void PlayVoiceFile()
        {
            // Passes VoiceFile to AudioPlayerManager as it stands, with all four flags false.
            AudioPlayerManager.PlayLocalAudio(VoiceFile, false, false, false, false);
        }

        protected virtual void RaiseLoadCompleted()
        {
            LoadCompleted?.Invoke();
        }
    }
}
