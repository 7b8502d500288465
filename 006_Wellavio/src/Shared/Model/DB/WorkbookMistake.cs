/*
 * A homework mistake on a workbook subtitle, read from JSON and stored through SQLite, that gives
 * the subtitle's thumbnail path, its title's description and an error-rate group for display. Only
 * TitleId, SubTitleId and ErrorRate are mapped; the [Ignore] display properties load rows by
 * primary key on first read and cache them. Each id setter clears the cache that depends on it and
 * raises notices for the derived properties, so the next read queries again.
 */
using Newtonsoft.Json;
using SQLite;

namespace Wellavio.Shared.Model.DB
{
    public class WorkbookMistake : HomeworkMistakeBase
    {
        private int _titleId;
        private int _subTitleId;
        private double _errorRate;

        [JsonProperty(PropertyName = "title_id")]
        public int TitleId
        {
            get => _titleId;
            set
            {
                if (_titleId != value)
                {
                    _titleId = value;
                    // Resetting to empty rather than null fits Description's IsNullOrEmpty check,
                    // which treats empty as not yet loaded.
                    _description = string.Empty;
                    NotifyPropertyChanged(nameof(Description));
                    NotifyPropertyChanged(nameof(TitleId));
                }
            }
        }

        [JsonProperty(PropertyName = "subtitle_id")]
        public int SubTitleId
        {
            get => _subTitleId;
            set
            {
                if (_subTitleId != value)
                {
                    _subTitleId = value;
                    // TitleItem reloads for the new subtitle, and ThumbnailImage, built from it,
                    // is announced as changed as well.
                    _titleItem = null;
                    NotifyPropertyChanged(nameof(TitleItem));
                    NotifyPropertyChanged(nameof(ThumbnailImage));
                    NotifyPropertyChanged(nameof(SubTitleId));
                }
            }
        }

        [JsonProperty(PropertyName = "error_rate")]
        public double ErrorRate
        {
            get => _errorRate;
            set
            {
                if (_errorRate != value)
                {
                    _errorRate = value;
                    NotifyPropertyChanged(nameof(RealErrorRate));
                    NotifyPropertyChanged(nameof(ErrorRate));
                }
            }
        }

        private HomeworkWorkbookSubTitle _titleItem;

        [Ignore]
        public HomeworkWorkbookSubTitle TitleItem
        {
            get
            {
                // A missing row is not cached, so each read repeats the query; the call blocks on
                // the task's Result.
                if(_titleItem == null)
                    _titleItem = DbHelper.DB.GetOneFromPk<HomeworkWorkbookSubTitle>(SubTitleId).Result;
                return _titleItem;
            }
        }

        [Ignore]
        public string ThumbnailImage
        {
            get
            {
                // With no subtitle row or a null Thumb, the null concatenates as empty and only
                // the workbook resource prefix is returned.
                return CommonConstant.RESOURCE_PATH_WORKBOOK + TitleItem?.Thumb;
            }
        }

        private string _description = string.Empty;

        [Ignore]
        public string Description
        {
            get
            {
                // An empty description, from a missing title row or an empty stored value, is
                // fetched again on every read.
                if (string.IsNullOrEmpty(_description))
                {
                    var title = DbHelper.DB.GetOneFromPk<HomeworkWorkbookTitle>(TitleId).Result;
                    if (title != null)
                        _description = title.Description;
                };             
                return _description;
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
