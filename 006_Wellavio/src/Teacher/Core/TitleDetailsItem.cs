/*
 * Holds one row of the homework detail list as change-notifying properties; each setter stores a
 * value only when it differs and then raises PropertyChanged with the property's name. The fields
 * mean different things by homework type: workbook rows use TitleId, SubTitleId and a thumbnail
 * path; word rows use WordId; Talkie rows use SubType, with TitleThumbs holding image props or an
 * audio length, and SubTitleId acting as the playing flag that HistoryRecordViewModel sets from
 * its audio callbacks.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
namespace Wellavio.Teacher.Core
{
    public class TitleDetailsItem : INotifyPropertyChanged
    {
        /// <summary>
        /// 作业类型
        /// </summary>
        public int Type
        {
            get => _type;
            set
            {
                if (_type == value)
                    return;
                _type = value;
                RaisePropertyChanged(() => Type);
            }
        }
        /// <summary>
        /// 子类型(Talkie使用)
        /// </summary>
        public int SubType
        {
            get => _subType;
            set
            {
                if (_subType == value)
                    return;
                _subType = value;
                RaisePropertyChanged(() => SubType);
            }
        }
        /// <summary>
        /// 标题id
        /// </summary>
        public int TitleId
        {
            get => _titleId;
            set
            {
                if (_titleId == value)
                    return;
                _titleId = value;
                RaisePropertyChanged(() => TitleId);
            }
        }
        /// <summary>
        /// 子标题id
        /// </summary>
        public int SubTitleId
        {
            get => _subTitleId;
            set
            {
                // Because equal values return early, the view model's repeated 1 or 0 writes
                // during playback raise one change per real state switch.
                if (_subTitleId == value)
                    return;
                _subTitleId = value;
                RaisePropertyChanged(() => SubTitleId);
            }
        }
        /// <summary>
        /// 单词id
        /// </summary>
        public int WordId
        {
            get => _wordId;
            set
            {
                if (_wordId == value)
                    return;
                _wordId = value;
                RaisePropertyChanged(() => WordId);
            }
        }
        /// <summary>
        /// 缩略图地址
        /// </summary>
        public string TitleThumbs
        {
            get => _titleThumbs;
            set
            {
                // Ordinal comparison treats null and "" as different, so setting "" on a fresh
                // item, whose field starts null, still raises a change.
                if (string.Equals(_titleThumbs, value, System.StringComparison.Ordinal))
                    return;
                _titleThumbs = value;
                RaisePropertyChanged(() => TitleThumbs);
            }
        }
        /// <summary>
        /// 标题描述
        /// </summary>
        public string TitleDescrip
        {
            get => _titleDescrip;
            set
            {
                if (string.Equals(_titleDescrip, value, System.StringComparison.Ordinal))
                    return;
                _titleDescrip = value;
                RaisePropertyChanged(() => TitleDescrip);
            }
        }

        /// <summary>
        /// 属性变化事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 通知属性变化
        /// </summary>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            // Expects a lambda such as () => Type, whose body is a member access, and raises
            // "Type"; any other expression raises nothing, and nothing happens when no handler is
            // attached.
            if (property.Body is MemberExpression member)
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(member.Member.Name));
        }

        #region 字段
        /// <summary>
        /// 作业类型
        /// </summary>
        private int _type;
        /// <summary>
        /// 子类型
        /// </summary>
        private int _subType;
        /// <summary>
        /// 标题id
        /// </summary>
        private int _titleId;
        /// <summary>
        /// 小标题id
        /// </summary>
        private int _subTitleId;
        /// <summary>
        /// 单词id
        /// </summary>
        private int _wordId;
        /// <summary>
        /// 缩略图地址
        /// </summary>
        private string _titleThumbs;
        /// <summary>
        /// 标题描述
        /// </summary>
        private string _titleDescrip = "";
        #endregion
    }
}
