/*
 * Holds the state of one oral-evaluation record row for Xamarin.Forms data binding: identifiers,
 * recording and playback flags, text, score, volume and a formatted result. Each setter compares
 * the new value with the stored one and raises PropertyChanged only on a real change, so bound
 * views refresh just for actual updates. A static helper builds a single-span FormattedString for
 * OralResult.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
	public class OralEvaluationRecordDisplayItem : INotifyPropertyChanged
	{
		private int bookId;
		private int subId1;
		/// <summary>
		/// String fields start empty rather than null, so bound labels get text until a setter
		/// assigns null.
		/// </summary>
		private string subId2 = string.Empty;
		private bool _playbackable;
		private bool _isRecording;
		private bool _isPlaying;
		private bool _finished;
		private bool _updateOral;
		private string _content = string.Empty;
		private string _localRecordFile = string.Empty;
		private int _score;
		/// <summary>
		/// RecordVolume starts at 0.1, not zero.
		/// </summary>
		private double _recordVolume = 0.1;
		private bool _isNextToSelect;
		private FormattedString oralResult;

		public event PropertyChangedEventHandler PropertyChanged;

		public int BookId
		{
			get => bookId;
			set
			{
				// Returning early on an equal value skips the event; every property setter below
				// repeats this guard.
				if (bookId == value)
				{
					return;
				}

				bookId = value;
				this.OnPropertyChanged(nameof(BookId));
			}
		}

		public int SubId1
		{
			get => subId1;
			set
			{
				if (subId1 == value)
				{
					return;
				}

				subId1 = value;
				this.OnPropertyChanged(nameof(SubId1));
			}
		}

		public string SubId2
		{
			get => subId2;
			set
			{
				// Ordinal comparison is case-sensitive, so changing "a" to "A" still raises the
				// event.
				if (string.Equals(subId2, value, StringComparison.Ordinal))
				{
					return;
				}

				subId2 = value;
				this.OnPropertyChanged(nameof(SubId2));
			}
		}

		public bool Playbackable
		{
			get => _playbackable;
			set
			{
				if (_playbackable == value)
				{
					return;
				}

				_playbackable = value;
				this.OnPropertyChanged(nameof(Playbackable));
			}
		}

		public bool IsRecording
		{
			get => _isRecording;
			set
			{
				if (_isRecording == value)
				{
					return;
				}

				_isRecording = value;
				this.OnPropertyChanged(nameof(IsRecording));
			}
		}

		public bool IsPlaying
		{
			get => _isPlaying;
			set
			{
				if (_isPlaying == value)
				{
					return;
				}

				_isPlaying = value;
				this.OnPropertyChanged(nameof(IsPlaying));
			}
		}

		public bool Finished
		{
			get => _finished;
			set
			{
				if (_finished == value)
				{
					return;
				}

				_finished = value;
				this.OnPropertyChanged(nameof(Finished));
			}
		}

		public bool UpdateOral
		{
			get => _updateOral;
			set
			{
				if (_updateOral == value)
				{
					return;
				}

				_updateOral = value;
				this.OnPropertyChanged(nameof(UpdateOral));
			}
		}

		public string Content
		{
			get => _content;
			set
			{
				if (string.Equals(_content, value, StringComparison.Ordinal))
				{
					return;
				}

				_content = value;
				this.OnPropertyChanged(nameof(Content));
			}
		}

		public string LocalRecordFile
		{
			get => _localRecordFile;
			set
			{
				if (string.Equals(_localRecordFile, value, StringComparison.Ordinal))
				{
					return;
				}

				_localRecordFile = value;
				this.OnPropertyChanged(nameof(LocalRecordFile));
			}
		}

		public int Score
		{
			get => _score;
			set
			{
				if (_score == value)
				{
					return;
				}

				_score = value;
				this.OnPropertyChanged(nameof(Score));
			}
		}

		public double RecordVolume
		{
			get => _recordVolume;
			set
			{
				// Exact double equality means 0.1 against 0.1000001 counts as a change and raises
				// the event.
				if (_recordVolume == value)
				{
					return;
				}

				_recordVolume = value;
				this.OnPropertyChanged(nameof(RecordVolume));
			}
		}

		public bool IsNextToSelect
		{
			get => _isNextToSelect;
			set
			{
				if (_isNextToSelect == value)
				{
					return;
				}

				_isNextToSelect = value;
				this.OnPropertyChanged(nameof(IsNextToSelect));
			}
		}

		public FormattedString OralResult
		{
			get => oralResult;
			set
			{
				// object.Equals accepts null on either side: null to null does nothing, while null
				// to an instance raises the event.
				if (object.Equals(oralResult, value))
				{
					return;
				}

				oralResult = value;
				this.OnPropertyChanged(nameof(OralResult));
			}
		}

		/// <summary>
		/// Returns a FormattedString with one CustomSpan carrying the given text and color, with
		/// AttachData set to -1.
		/// </summary>
		public static FormattedString GetOralResultString(string content, Color color)
		{
			return new FormattedString
			{
				Spans = 
				{
					new CustomSpan
					{
						Text = content,
						TextColor = color,
						AttachData = -1
					}
				}
			};
		}

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// With no subscribers the null-conditional call does nothing; CallerMemberName
			// supplies the caller's name only when no argument is passed, and every setter here
			// passes nameof explicitly.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
