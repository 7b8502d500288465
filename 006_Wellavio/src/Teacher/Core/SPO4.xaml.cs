/*
 * Shows one image and lets the user start or stop one audio clip through the shared audio player.
 * Init loads the audio and image from the first mission resource. The constructor subscribes to
 * the player's playback-ended event so that IsPlaying resets, and Unload unsubscribes.
 */
using FFImageLoading.Forms;
using Wellavio.Shared;
using Wellavio.Shared.Control;
using Wellavio.Shared.Service;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
	public partial class SPO4 : PreviewTaskTemplateBase
	{
		private bool _complete;
		private bool _isPlaying;

		public bool IsPlaying
		{
			get => _isPlaying;
			set
			{
				if (_isPlaying != value)
				{
					_isPlaying = value;
					OnPropertyChanged(nameof(IsPlaying));
					// The button glyph changes only when the state actually changes.
					_play.Text = _isPlaying ? "\uE002" : "\uEDDA";
				}
			}
		}
		public override bool IsComplete => _complete;
		public override string CompleteRules => "完整收听音频";

		private string _audio = string.Empty;

		public SPO4()
		{
			InitializeComponent();

			// Removing the handler before adding it keeps a single subscription.
			AudioPlayerManager.Current.PlaybackEnded -= Current_PlaybackEnded;
			AudioPlayerManager.Current.PlaybackEnded += Current_PlaybackEnded;
		}

		public override void Init()
		{
			// With no resources there is nothing to play, so the tap target is hidden.
			if (MissionResources == null || MissionResources.Count == 0)
			{
				_confirmImage.IsVisible = false;
				return;
			}

			_audio = ResourcePath + MissionResources[0].Audio;
			AudioPlayerManager.Current.Load(_audio);

			if (string.IsNullOrEmpty(_audio))
			{
				_confirmImage.IsVisible = false;
			}
			_img.Source = ResourcePath + MissionResources[0].Image;
		}

		public override void Unload()
		{
			base.Unload();
			PinchToZoomContainer.ScaleChanged();
			AudioPlayerManager.Current.PlaybackEnded -= Current_PlaybackEnded;
		}

		private void ConfirmImage_Tapped(object sender, System.EventArgs e)
		{
			if (AudioPlayerManager.Current.IsPlaying)
			{
				AudioPlayerManager.StopMediaPlaying(false);
				IsPlaying = false;
			}
			else
			{
				AudioPlayerManager.PlayLocalAudio(string.Empty, false, false, false, false);
				IsPlaying = true;
			}

			// Any tap counts toward completion, including one that stops playback.
			_complete = true;
		}

		private void Current_PlaybackEnded(object sender, System.EventArgs e)
		{
			IsPlaying = false;
		}

		private void _parent_SizeChanged(object sender, System.EventArgs e)
		{
			var width = 1417d;
			var height = 962d;
			// This keeps a 1417:962 aspect ratio, so a container 500 tall gives a column width of
			// about 736.
			var rateH = width / height;
			var calH = rateH * _container.Height;

			// If that width is wider than the screen, it is capped at the screen width minus 10,
			// and the height shrinks to keep the ratio.
			if (calH > CommonConstant.ScreenWidth)
			{
				calH = CommonConstant.ScreenWidth - 10;
				_container.HeightRequest = calH / rateH;
			}
			_parent.ColumnDefinitions[1].Width = new GridLength(calH);
			_confirmImage.ForceLayout();
		}
	}
}
