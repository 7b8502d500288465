/*
 * Holds one unit's id, image string, name, open flag and mission list, and raises PropertyChanged
 * whenever a setter actually changes a value, so bound views can refresh. Each setter compares the
 * new value with the stored one first and returns early on no change, so writing the same value
 * raises no event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Wellavio.Teacher.Core
{
    public class PreviewUnitItem : INotifyPropertyChanged
    {
        private int unitId;
        private string taskImage;
        private string unitName;
        private bool isOpen;
        private List<PreviewMission> missionList;

        public event PropertyChangedEventHandler PropertyChanged;

        public int UnitId
        {
            get { return unitId; }
            set
            {
                if (unitId == value)
                    return;
                unitId = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UnitId)));
            }
        }

        public string TaskImage
        {
            get { return taskImage; }
            set
            {
                // Ordinal comparison treats values that differ only in case as a change, and two
                // nulls as equal.
                if (string.Equals(taskImage, value, StringComparison.Ordinal))
                    return;
                taskImage = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TaskImage)));
            }
        }

        public string UnitName
        {
            get { return unitName; }
            set
            {
                if (string.Equals(unitName, value, StringComparison.Ordinal))
                    return;
                unitName = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UnitName)));
            }
        }

        public bool IsOpen
        {
            get { return isOpen; }
            set
            {
                if (isOpen == value)
                    return;
                isOpen = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsOpen)));
            }
        }

        public List<PreviewMission> MissionList
        {
            get { return missionList; }
            set
            {
                // Equals on lists compares references, so Add or Remove on the current list raises
                // no event, while assigning a new list with identical contents does.
                if (Equals(missionList, value))
                    return;
                missionList = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MissionList)));
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers this does nothing; handlers run synchronously inside the setter
            // that changed the value.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
