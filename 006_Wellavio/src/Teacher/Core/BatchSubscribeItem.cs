/*
 * Two bindable models for a batch subscribe list. BatchSubscribeItem describes one student: an id,
 * a head image, a name, a list of goods, a count and a selection flag. SubcribeGoodsItem describes
 * one goods entry with its own Selected flag. Every setter compares the new value with the stored
 * one and returns early when they are equal; otherwise it stores the value and raises
 * PropertyChanged with the property's name. Nothing in these classes keeps GoodsCount in step with
 * GoodsList, or ties IsSelected to the goods' Selected flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Wellavio.Teacher.Core
{
    public class BatchSubscribeItem : INotifyPropertyChanged
    {
        /// <summary>
        /// The string fields start as empty strings rather than null, so a bound view reads ""
        /// until a value is assigned.
        /// </summary>
        private string _studentId = string.Empty;
        public string StudentId
        {
            get { return _studentId; }
            set
            {
                // The comparison is ordinal, so a change of case alone ("Tom" to "tom") counts as
                // a change. Assigning null over the initial "" is also unequal, so it stores null
                // and raises the event.
                if (string.Equals(_studentId, value, StringComparison.Ordinal))
                    return;
                _studentId = value;
                RaisePropertyChanged(nameof(StudentId));
            }
        }

        private string _headImage = string.Empty;
        public string HeadImage
        {
            get { return _headImage; }
            set
            {
                if (string.Equals(_headImage, value, StringComparison.Ordinal))
                    return;
                _headImage = value;
                RaisePropertyChanged(nameof(HeadImage));
            }
        }

        private string _name = string.Empty;
        public string Name
        {
            get { return _name; }
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                    return;
                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        /// <summary>
        /// Unlike the string fields, this starts as null until a list is assigned.
        /// </summary>
        private List<SubcribeGoodsItem> _goodsList;
        public List<SubcribeGoodsItem> GoodsList
        {
            get { return _goodsList; }
            set
            {
                // object.Equals on a List compares references. Assigning a different list with the
                // same contents still raises the event, while adding to or removing from the
                // current list raises nothing.
                if (object.Equals(GoodsList, value))
                    return;
                _goodsList = value;
                RaisePropertyChanged(nameof(GoodsList));
            }
        }

        private int _goodsCount;
        public int GoodsCount
        {
            get { return _goodsCount; }
            set
            {
                if (_goodsCount == value)
                    return;
                _goodsCount = value;
                RaisePropertyChanged(nameof(GoodsCount));
            }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (_isSelected == value)
                    return;
                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscribers the null-conditional call does nothing, so setting properties before
        /// any binding is attached causes no error.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Follows the same equality-guarded notification pattern for one goods entry; GoodsCode and
    /// GoodsName start as null.
    /// </summary>
    public class SubcribeGoodsItem : INotifyPropertyChanged
    {
        private int _goodsId;
        public int GoodsId
        {
            get { return _goodsId; }
            set
            {
                if (_goodsId == value)
                    return;
                _goodsId = value;
                RaisePropertyChanged(nameof(GoodsId));
            }
        }

        private string _goodsCode;
        public string GoodsCode
        {
            get { return _goodsCode; }
            set
            {
                if (string.Equals(_goodsCode, value, StringComparison.Ordinal))
                    return;
                _goodsCode = value;
                RaisePropertyChanged(nameof(GoodsCode));
            }
        }

        private string _goodsName;
        public string GoodsName
        {
            get { return _goodsName; }
            set
            {
                if (string.Equals(_goodsName, value, StringComparison.Ordinal))
                    return;
                _goodsName = value;
                RaisePropertyChanged(nameof(GoodsName));
            }
        }

        private bool _selected;
        public bool Selected
        {
            get { return _selected; }
            set
            {
                if (_selected == value)
                    return;
                _selected = value;
                RaisePropertyChanged(nameof(Selected));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
