/*
 * Holds the bindable state of one homework day entry and turns three of its flags into an image
 * file name for the view. Source is computed rather than stored, so each setter that feeds it also
 * raises a change for "Source". That keeps bound images in step. The PropertyChanged event is
 * backed by an explicit delegate field marked NonSerialized, and SendPropertyChanged raises it.
 */
using System;
using System.ComponentModel;
using Wellavio.Shared.Model;

namespace Wellavio.Teacher.Core
{
    public class SuperSendHomeworkStatus : INotifyPropertyChanged
    {
        private int _day;

        public int Day
        {
            get => _day;
            set
            {
                if (_day == value) return;
                _day = value;
                this.SendPropertyChanged(nameof(Day));
            }
        }

        private SuperCourseType _type;

        public SuperCourseType Type
        {
            get => _type;
            set
            {
                if (_type == value) return;
                _type = value;
                this.SendPropertyChanged(nameof(Type));
            }
        }

        private bool _isDefault;

        public bool IsDefault
        {
            get => _isDefault;
            set
            {
                if (_isDefault == value) return;
                _isDefault = value;
                // Source depends on IsDefault, so bindings to the image must be told to re-read
                // it.
                this.SendPropertyChanged("Source");
                this.SendPropertyChanged(nameof(IsDefault));
            }
        }

        private bool _isSelect;

        public bool IsSelect
        {
            get => _isSelect;
            set
            {
                if (_isSelect == value) return;
                _isSelect = value;
                this.SendPropertyChanged("Source");
                this.SendPropertyChanged(nameof(IsSelect));
            }
        }

        private bool _isOverTime;

        public bool IsOverTime
        {
            get => _isOverTime;
            set
            {
                if (_isOverTime == value) return;
                _isOverTime = value;
                this.SendPropertyChanged("Source");
                this.SendPropertyChanged(nameof(IsOverTime));
            }
        }

        /// <summary>
        /// Priority is overtime first, then selection, and IsDefault only matters when selected.
        /// For example, IsOverTime false, IsSelect true and IsDefault false gives
        /// "super_homework_select.png", while IsOverTime true gives the red image whatever the
        /// other flags are.
        /// </summary>
        public string Source => IsOverTime ? "super_homework_red.png" : IsSelect ? IsDefault ? "super_homework_select_green.png" : "super_homework_select.png" : "super_homework_add.png";

        private int _orderNum;

        public int OrderNum
        {
            get => _orderNum;
            set
            {
                if (_orderNum == value) return;
                _orderNum = value;
                this.SendPropertyChanged(nameof(OrderNum));
            }
        }

        private bool _noSend;

        public bool NoSend
        {
            get => _noSend;
            set
            {
                if (_noSend == value) return;
                _noSend = value;
                this.SendPropertyChanged(nameof(NoSend));
            }
        }

        /// <summary>
        /// NonSerialized can be applied only to fields, which is why the event uses a hand-written
        /// backing field with add and remove accessors.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add => _propertyChanged += value;
            remove => _propertyChanged -= value;
        }

        protected void SendPropertyChanged(string propertyName)
        {
            // Does nothing when no handler is attached.
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}
