/*
 * Shows a tappable list of words, one per mission resource, where a tap plays the word's audio and
 * a second button plays back the user's own recording. Previous and next buttons step the list by
 * whole rows. InitOralEvaRecords pairs each resource with its oral evaluation record and fills
 * _itemSource, which Init then binds to the list. _selectItem remembers the item whose audio last
 * started, so later taps can reset its playing flags. The shared AudioPlayerManager's end and
 * external-pause events also reset them until Unload detaches the handlers.
 */
using System;
using System.Collections.Generic;
using Wellavio.Shared.Service;
using System.Linq;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
	public partial class SPW2 : PreviewTaskTemplateBase
	{
		public override bool IsComplete { 
		    get 
		    {
		        // ReadItems gains each resource ID at most once in Word_Tapped, so equal counts
		        // mean every word was tapped; every record must also have UpdateOral set.
		        if (ReadItems.Count == MissionResources.Count && OralEvaluationRecords.All(x => x.UpdateOral))
		        {
		            return true;
		        }

		        return false;
		    } 
		}

        public override string CompleteRules => "点击每个单词且完成语音测评";
        private int _currentRow;
	    public PW2ListItem _selectItem;
	    private List<PW2ListItem> _visibleItems = new List<PW2ListItem>();
        private List<PW2ListItem> _itemSource = new List<PW2ListItem>();

        public SPW2 ()
		{
			InitializeComponent ();
			// Both events share one handler, which clears the selected item's playing flags; they
			// stay attached to AudioPlayerManager.Current until Unload removes them.
			AudioPlayerManager.Current.PlaybackEnded += Current_PlaybackEnded;
            AudioPlayerManager.Current.PlayPausedFromExternal += Current_PlaybackEnded;
		}

	    public override async void Init()
	    {
	        base.Init();
            InitOralEvaRecords();
	        // The source is bound only after it is filled, because a plain List raises no change
	        // notifications for items added later.
	        _wordList.ItemsSource = _itemSource;
	    }

	    public override async void InitOralEvaRecords()
	    {
	        base.InitOralEvaRecords();
	        foreach (var r in MissionResources)
	        {
	            // First throws if a resource has no record with a matching MissionId and Id, so
	            // the base call must supply one per resource.
	            var oralResult = OralEvaluationRecords.First(x => x.BookId == r.MissionId && x.SubId1 == r.Id);
	            var formattedString = new FormattedString();
	            // The record's initial OralResult is just the word text in a single styled span,
	            // 20 by default and 24 on tablets.
	            var span = new CustomSpan { Text = r.Content, AttachData = -1, FontSize = new OnIdiom<double>{ Default = 20, Tablet = 24 } };
	            span.SetDynamicResource(Span.FontFamilyProperty, "FontNameCuYuan");
	            formattedString.Spans.Add(span);
	            oralResult.OralResult = formattedString;
                _itemSource.Add(new PW2ListItem
	            {
	                Resource = r,
	                OralEval = oralResult
	            });
	        }
	    }

	    public override void Unload()
	    {
	        if (_selectItem != null && _selectItem.OralEval.IsRecording)
	        {
	            // Unload refuses to run while the selected item is recording, so callers must stop
	            // recording first.
	            throw new InvalidOperationException("请先停止录音");
	        }
	        base.Unload();
	        AudioPlayerManager.Current.PlaybackEnded -= Current_PlaybackEnded;
	        AudioPlayerManager.Current.PlayPausedFromExternal -= Current_PlaybackEnded;
        }

	    private void Word_Tapped(object sender, EventArgs e)
	    {
	        var btn = sender as Shared.Control.ColorChangableButton;
	        if (btn == null)
	        {
	            return;
	        }

	        // The previous selection's flags are cleared before switching; while it records, the
	        // tap is ignored without feedback.
	        if (_selectItem != null)
	        {
	            if (_selectItem.OralEval.IsRecording)
	            {
	                return;
	            }

	            if (_selectItem.IsResourcePlaying)
	            {
	                _selectItem.IsResourcePlaying = false;
	            }

	            if (_selectItem.OralEval.IsPlaying)
	            {
	                _selectItem.OralEval.IsPlaying = false;
                }
	        }

	        var item = btn.BindingContext as PW2ListItem;
	        // Only a resource with audio starts playback and becomes the selection, but the word
	        // counts as read either way.
	        if (!string.IsNullOrEmpty(item.Resource.Audio))
	        {
	            item.IsResourcePlaying = true;
                AudioPlayerManager.PlayLocalAudio(ResourcePath + item.Resource.Audio);
	            _selectItem = item;
	        }
            if (!ReadItems.Contains(item.Resource.Id))
            {
                ReadItems.Add(item.Resource.Id);
            }
        }

	    private void nextUnit_Tapped(object sender, EventArgs e)
	    {
	        if (_visibleItems == null || _visibleItems.Count == 0)
	        {
	            return;
	        }

	        // The visible item with the smallest Id is taken as the top row. If its index plus one
	        // equals _currentRow, the step goes one further, so top index 3 with _currentRow 4
	        // moves to 5. The result is clamped to 0..Count-1, and the scroll offset is index ×
	        // (ItemSize + vertical spacing).
	        var currItem = _visibleItems.OrderBy(x => x.Resource.Id).First();
	        var currIndex = MissionResources.IndexOf(currItem.Resource);
	        currIndex = currIndex+1;
	        currIndex = currIndex == _currentRow ?  currIndex+1 : currIndex;
	        if (currIndex < 0)
	        {
	            currIndex = 0;
	        }
	        else if (currIndex >= MissionResources.Count)
	        {
	            currIndex = MissionResources.Count - 1;
	        }

	        _currentRow = currIndex;
	        _wordList.ScrollTo(currIndex * (_wordList.ItemSize + _wordList.ItemSpacing.VerticalThickness),
	            false);
	    }

	    private void preUnit_Tapped(object sender, EventArgs e)
	    {
            if (_visibleItems == null || _visibleItems.Count == 0)
            {
                return;
            }

            var currItem = _visibleItems.OrderBy(x => x.Resource.Id).First();
            var currIndex = MissionResources.IndexOf(currItem.Resource);
            currIndex = currIndex - 1;
            // This mirrors the next handler: top index 5 with _currentRow 4 skips to 3, then is
            // clamped the same way.
            currIndex = currIndex == _currentRow ? currIndex - 1 : currIndex;
            if (currIndex < 0)
            {
                currIndex = 0;
            }
	        else if (currIndex >= MissionResources.Count)
	        {
	            currIndex = MissionResources.Count - 1;
	        }

            _currentRow = currIndex;
            _wordList.ScrollTo(currIndex * (_wordList.ItemSize + _wordList.ItemSpacing.VerticalThickness),
                false);
        }

		private void Playback_Tapped(object sender, EventArgs e)
		{
			var btn = sender as Shared.Control.ColorChangableButton;
			if (btn == null)
			{
				return;
			}

			if (_selectItem != null)
			{
				if (_selectItem.OralEval.IsRecording)
				{
					// Unlike Word_Tapped, an active recording here blocks the action with an error
					// toast.
					ToastManager.ShowError("请先停止录音");
					return;
				}

				if (_selectItem.IsResourcePlaying)
				{
					_selectItem.IsResourcePlaying = false;
				}

				if (_selectItem.OralEval.IsPlaying)
				{
					_selectItem.OralEval.IsPlaying = false;
				}
			}


            // Any audio still playing is stopped first, so the recording never overlaps the word
            // audio.
            if (AudioPlayerManager.Current.IsPlaying)
            {
                AudioPlayerManager.Current.Stop();
            }

			var item = btn.BindingContext as PW2ListItem;

			// Only a record marked Playbackable plays and becomes the selection.
			if (item.OralEval.Playbackable)
			{
                AudioPlayerManager.PlayLocalAudio(item.OralEval.LocalRecordFile);
                _selectItem = item;
                item.OralEval.IsPlaying = true;
			}
		}

	    private void Current_PlaybackEnded(object sender, EventArgs e)
	    {
	        // Both flags are cleared on whichever item is selected, whichever audio actually
	        // ended.
	        if (_selectItem != null)
	        {
	            _selectItem.OralEval.IsPlaying = false;
	            _selectItem.IsResourcePlaying = false;
            }
	    }
    }
}
