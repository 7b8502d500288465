/*
 * Observable list of ExerciseItemBase items that also carries group header data: an id, header
 * text, an item count and an expanded flag. The header properties notify through the collection's
 * own PropertyChanged event. A private helper wraps each name in PropertyChangedEventArgs and
 * passes it to the protected base overload. SubjectItemCount is set by callers and is not tied to
 * the collection's Count.
 */
using System;
using System.Collections.ObjectModel;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;

namespace Wellavio.Teacher.Core
{
    public class SubjectGroup:ObservableCollection<ExerciseItemBase>
    {
	    private string _subjectGroupID;
        public string SubjectGroupID
        {
            get { return _subjectGroupID;}
            set
            {
                if (string.Equals(_subjectGroupID,value,StringComparison.Ordinal))
                {
                    return;
                }
                _subjectGroupID = value;
                OnPropertyChanged(PostInfo.SubjectGroupID);
            }
        }
	    
	    private string _headString;
        public string HeadString
        {
            get { return _headString;}
            set
            {
                // The static string.Equals compares ordinally, so this check behaves the same as
                // the explicit Ordinal compare on SubjectGroupID.
                if (string.Equals(_headString,value))
                {
                    return;
                }
                _headString = value;
                OnPropertyChanged(PostInfo.HeadString);
            }
        }

	    private int _subjectItemCount;
        public int SubjectItemCount
        {
            get { return _subjectItemCount;}
            set
            {
                // Only an explicit assignment changes this number; adding or removing items does
                // not update it.
                if (_subjectItemCount == value)
                {
                    return;
                }
                _subjectItemCount = value;
                OnPropertyChanged(PostInfo.SubjectItemCount);
            }
        }

	    private bool _expanded;
        public bool Expanded
        {
            get { return _expanded;}
            set
            {
                if (_expanded == value)
                {
                    return;
                }
                _expanded = value;
                OnPropertyChanged(PostInfo.Expanded);
            }
        }

	    /// <summary>
	    /// Leaves SubjectGroupID and HeadString null and Expanded false.
	    /// </summary>
	    public SubjectGroup()
	    {
	    }

	    /// <summary>
	    /// Assigns through the properties, so each non-default value raises a notification during
	    /// construction; groups made this way start expanded unless told otherwise.
	    /// </summary>
	    public SubjectGroup(string id, string dateString, bool expanded = true)
	    {
		    SubjectGroupID = id;
		    HeadString = dateString;
		    Expanded = expanded;
	    }

	    /// <summary>
	    /// Needed because ObservableCollection exposes only the PropertyChangedEventArgs overload;
	    /// this lets the setters pass a plain name.
	    /// </summary>
	    void OnPropertyChanged(string propertyName)
	    {
		    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(propertyName));
	    }
    }
}
