/*
 * A homework mistake on a single word, read from JSON and stored through SQLite, that gives the
 * word's text, translation, part-of-speech labels and unit name on demand. Only WordId and
 * ErrorRate are mapped; the display properties are marked [Ignore] and resolve lazily from the
 * database or static lists, caching what they find. Changing WordId drops the cached word and
 * labels and raises change notices for every property built from them, so bound views read fresh
 * values.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using SQLite;

namespace Wellavio.Shared.Model.DB
{
    public class WordMistake : HomeworkMistakeBase
    {
        private int _wordId;
        private double _errorRate;

        [JsonProperty(PropertyName = "word_id")]
        public int WordId
        {
            get => _wordId;
            set
            {
                // The equality check keeps an assignment of the same id from clearing the caches
                // and raising notices.
                if (_wordId != value)
                {
                    _wordId = value;
                    // Clearing both caches makes WordItem and Pos query again on their next read,
                    // before the notices tell listeners to re-read them.
                    _word = null;
                    _pos = null;
                    NotifyPropertyChanged(nameof(WordItem));
                    NotifyPropertyChanged(nameof(Word));
                    NotifyPropertyChanged(nameof(Translation));
                    NotifyPropertyChanged(nameof(Pos));
                    NotifyPropertyChanged(nameof(WordId));
                }

            }
        }
        private HomeworkWord _word;

        [JsonProperty(PropertyName = "error_rate")]
        public double ErrorRate
        {
            get => _errorRate;
            set
            {
                if(_errorRate != value)
                {
                    _errorRate = value;
                    // RealErrorRate is built from ErrorRate, so it is announced as changed too.
                    NotifyPropertyChanged(nameof(RealErrorRate));
                    NotifyPropertyChanged(nameof(ErrorRate));
                }
            }
        }

        [Ignore]
        public HomeworkWord WordItem
        {
            get
            {
                // A lookup that finds no row leaves _word null, so each later read queries the
                // database again; the call blocks on the task's Result.
                if (_word == null)
                    _word = DbHelper.DB.GetOneFromPk<HomeworkWord>(WordId).Result;
                return _word;
            }
        }

        [Ignore]
        public string Word
        {
            get
            {
                // A missing word row gives an empty string instead of a null dereference.
                if(WordItem != null)
                    return WordItem.Word;
                return string.Empty;
            }
        }

        [Ignore]
        public string Translation
        {
            get
            {
                if(WordItem != null)
                    return WordItem.Translation;
                return string.Empty;
            }
        }

        private string _pos;
        [Ignore]
        public string Pos
        {
            get
            {
                if (_pos == null)
                {
                    if(WordItem == null)
                    {
                        _pos = string.Empty;
                    }
                    else
                    {
                        // Entries of the static property list match when their Id equals any of
                        // the word's three property slots; their labels are joined with no
                        // separator, in list order, so matched entries with Property "a" and "b"
                        // give "ab".
                        var properties = HomeworkWordProperty.WordPropertyList.Where(x => x.Id == WordItem.Property1 || x.Id == WordItem.Property2 || x.Id == WordItem.Property3);
                        // No match gives an empty string, which is cached, unlike null, so the
                        // lookup is not repeated.
                        _pos = properties.Count() == 0 ? string.Empty : string.Join("", properties.Select(x => x.Property));
                    }
                }
                return _pos;
            }
        }

        [Ignore]
        public override string UnitName
        {
            get
            {
                // An empty name counts as not loaded, so a unit missing from UnitList is searched
                // for again on every read.
                if(string.IsNullOrEmpty(_unitNmae))
                {
                    var currentUnit = HomeworkCourse.UnitList.FirstOrDefault(y => y.Id == UnitId);
                    _unitNmae = currentUnit?.UnitName ?? string.Empty;
                }    
                return _unitNmae;                
            }
        }

        private string _rate = string.Empty;

        /// <summary>
        /// The group of the mistake by its error rate (0 to 1), in steps of ten percent: 0.83 gives
        /// "错误率80%以上".
        /// </summary>
        [Ignore]
        public string RealErrorRate => $"错误率{(int)(ErrorRate * 10) * 10}%以上";

    }
}
