/*
 * Runs a dictation drill over one unit's words. Prepare stores the course and unit ids, and
 * Initialize starts LoadIndexList, which loads the words on a background task, gives each a
 * randomly chosen dictation form and builds a 1-based index list. Selecting an entry in that list,
 * directly or through the next and previous commands, sets _currentIndex and builds the matching
 * SuperWordTemplate view for that word. Each template is handed the word's entry from
 * _userAnswers. Audio is stopped when the selection moves away from an earlier item and when the
 * page closes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core {
	public class SuperDictationViewModel : NavigateViewModelBase<Dictionary<string, int>, bool> {
		int _courseId;
		int _unitId;

		/// <summary>
		/// Setting a different item runs OnSelectedIndexChanged before raising the change, so
		/// _currentIndex and CurrentTitleView already match the new item when bindings react.
		/// </summary>
		public SelectableListItem SelectedIndex {
			get => selectedIndex;
			set {
				if (Equals(selectedIndex, value)) {
					return;
				}
				selectedIndex = value;
				OnSelectedIndexChanged();
				RaisePropertyChanged(() => SelectedIndex);
			}
		}

		public List<SelectableListItem> IndexList {
			get => indexList;
			set {
				if (Equals(IndexList, value)) {
					return;
				}
				indexList = value;
				// The commands are built anew on every get, so raising them makes bindings fetch
				// fresh instances once a new list is in place.
				RaisePropertyChanged(() => NextCommand);
				RaisePropertyChanged(() => PreCommand);
				RaisePropertyChanged(() => PreviousTitleCommand);
				RaisePropertyChanged(() => NextTitleCommand);
				RaisePropertyChanged(() => IndexList);
			}
		}

		public int WordCount {
			get => wordCount;
			private set {
				if (wordCount == value) {
					return;
				}
				wordCount = value;
				RaisePropertyChanged(() => WordCount);
			}
		}

		public SuperWordTemplateBase CurrentTitleView {
			get => currentTitleView;
			private set {
				if (Equals(currentTitleView, value)) {
					return;
				}
				currentTitleView = value;
				RaisePropertyChanged(() => CurrentTitleView);
			}
		}

		public double VisualHeight {
			get => visualHeight;
			set {
				if (visualHeight == value) {
					return;
				}
				visualHeight = value;
				RaisePropertyChanged(() => VisualHeight);
			}
		}

		/// <summary>
		/// Stops audio before closing so playback does not go on after the page is gone.
		/// </summary>
		public ICommand ClosedCommand => new FreshAwaitCommand(async (obj, tcs) => {
			AudioPlayerManager.StopMediaPlaying();
			await Close();
			tcs.SetResult(true);
		});

		public Command PlayCommand => new Command(() => {
			// Only voice files ending in .mp3 are played; words without audio carry an empty
			// VoiceFile and are skipped.
			if (_wordList[_currentIndex].VoiceFile.EndsWith(".mp3")) {
				AudioPlayerManager.PlayLocalAudio(_wordList[_currentIndex].VoiceFile);
			}
		});

		public ICommand NextCommand => new FreshAwaitCommand((obj, tcs) => {
			AudioPlayerManager.StopMediaPlaying();
			// Wraps forward: with 5 words, index 4 goes to 0; the SelectedIndex setter then loads
			// that word's template.
			_currentIndex = _currentIndex >= _wordList.Count - 1 ? 0 : _currentIndex + 1;
			SelectedIndex = IndexList[_currentIndex];
			tcs.SetResult(true);
		});

		public ICommand PreCommand => new FreshAwaitCommand((obj, tcs) => {
			AudioPlayerManager.StopMediaPlaying();
			// Wraps backward: index 0 goes to the last word, e.g. index 4 of 5.
			_currentIndex = _currentIndex == 0 ? _wordList.Count - 1 : _currentIndex - 1;
			SelectedIndex = IndexList[_currentIndex];
			tcs.SetResult(true);
		});

		/// <summary>
		/// Kept parallel to IndexList: the item with Id i+1 stands for _wordList[i].
		/// </summary>
		public List<WordItem> _wordList = new List<WordItem>();
		/// <summary>
		/// One WordResult per word, found by WordId in LoadTemplate.
		/// </summary>
		List<WordResult> _userAnswers = new List<WordResult>();

		List<SelectableListItem> indexList = new List<SelectableListItem>();

		public SuperDictationViewModel(IMvxNavigationService service) : base(service) {
		}

		public override void Prepare(Dictionary<string, int> parameter) {
			// Both keys must be present; a missing key throws from the dictionary indexer.
			_courseId = parameter["CourseId"];
			_unitId = parameter["UnitId"];
		}

		public override async Task Initialize() {
			await base.Initialize();
			// LoadIndexList is async void, so Initialize returns before the word list is loaded.
			LoadIndexList();
		}

		private async void LoadIndexList() {
			// Blocks on the database task; a stored workbook entry for this course, if any,
			// overrides the state of the book record below.
			var bookResources = DbHelper.DB.GetTableDataList<DownloadBookResource>().Result;
			var one = LibraryPageViewModelBase.GetOneBook(x => x.CourseId == _courseId && x.ResourceType == ResourceType.Workbook);
			if (one == null) {
				// When no book record exists for the course, one is registered and marked as
				// needing download, uncompress and data, named after the course from the course
				// list.
				one = new BookInfo(_courseId, ResourceType.Workbook) {
					Name = HomeworkCourse.CourseList.FirstOrDefault(x => x.Id == _courseId).CourseName,
					CurrentState = BookState.NeedDownload | BookState.NeedUncompress | BookState.NeedData
				};
				LibraryPageViewModelBase.AddLoadedResource(one);
			}
			var bresource = bookResources.FirstOrDefault(x => x.CourseId == _courseId && x.ResourceType == ResourceType.Workbook);
			if (bresource != null) {
				one.CurrentState = bresource.CurrentState;
			}

			IndexList = await Task.Run(() => {
				_wordList = new List<WordItem>();
				var course = HomeworkCourse.GetCourse(_courseId);

				var type = HomeworkCourseType.CourseTypeList.First(x => x.Id == course.TypeId);
				var prepath = string.Empty;
				// Audio file names from the database are relative to the unit's workbook resource
				// folder, so each gets this prefix; empty names stay empty.
				prepath = DependencyService.Get<IFileHelper>().GetWorkbookResourcePath(_unitId.ToString()) + "/";
				var wordList = DbHelper.DB.GetWordList(0, _unitId).Result;
				_wordList.AddRange(wordList.Select(x => new WordItem {
					Word = x.Word,
					Alias = x.Alias,
					Translation = x.Translation,
					VoiceFile = string.IsNullOrEmpty(x.AudioFile) ? string.Empty : prepath + x.AudioFile,
					CourseId = x.CourseId,
					UnitId = x.UnitId,
					WordId = x.Id
				}));

				List<SelectableListItem> indexlist = new List<SelectableListItem>();
				if (_wordList.Count > 0) {
					// Answers are reset to one fresh WordResult per word on every load.
					_userAnswers = _wordList.Select(x => new WordResult { WordId = x.WordId }).ToList();
					WordCount = _wordList.Count;
					// Ids start at 1, e.g. three words give items 1, 2 and 3;
					// OnSelectedIndexChanged subtracts 1 to get the word index.
					for (var i = 1; i <= WordCount; i++) {
						indexlist.Add(new SelectableListItem {
							Id = i,
							Content = i.ToString()
						});
					}
					// Gives every word its random dictation form and any choice options before the
					// list is published.
					ResetData();
					_currentIndex = 0;
				}
				return indexlist;
			});
			if (IndexList == null) {
				await Close();
				return;
			}
			if (IndexList.Count > 0) {
				// Opens on the first word, whose template is built through the SelectedIndex
				// setter.
				SelectedIndex = IndexList[_currentIndex];
			}
		}

		SelectableListItem selectedIndex;

		private void LoadTemplate() {
			var tempWord = _wordList[_currentIndex];

			// The view class is picked by name from the word's form: form value 0 gives
			// SuperWordTemplate1, value 3 gives SuperWordTemplate4.
			var template = System.Activator.CreateInstance(System.Type.GetType("Wellavio.Teacher.Core.SuperWordTemplate" + ((int)tempWord.DictationForm + 1))) as SuperWordTemplateBase;
			
			template.Word = tempWord.Word;
			template.Translation = tempWord.Translation;
			template.VoiceFile = tempWord.VoiceFile;
			template.ChooseTranslationOptions = tempWord.ChooseTranslationOptions;
			// First throws if no entry has this WordId; _userAnswers is built from the same word
			// list, so each word has one.
			template.Result = _userAnswers.First(x => x.WordId == tempWord.WordId);
			// Only the voice forms play the word automatically, once the template reports it has
			// loaded.
			if (tempWord.DictationForm == DictationForm.Voice_Input || tempWord.DictationForm == DictationForm.Voice_Select) {
				template.LoadCompleted += Template_LoadCompleted;
			}
			CurrentTitleView = template;
		}

		private void Template_LoadCompleted() {
			// Unsubscribes first so the audio plays once for this load.
			CurrentTitleView.LoadCompleted -= Template_LoadCompleted;
			AudioPlayerManager.PlayLocalAudio(CurrentTitleView.VoiceFile);
		}

		private void ResetData() {
			_currentIndex = 0;
			for (var i = 0; i < _wordList.Count; i++) {
				SetFormTitle(_wordList[i]);
				_wordList[i].InputAnswer = "";
			}
		}

		private void SetFormTitle(WordItem item) {
			// Words without an audio file draw their form from the range 0 to 1, the others from 0
			// to 3.
			item.DictationForm = string.IsNullOrEmpty(item.VoiceFile) ? (DictationForm)CommonConstant.GetRandomNumber(0, 1) : (DictationForm)CommonConstant.GetRandomNumber(0, 3);
			if (item.DictationForm == DictationForm.Voice_Select || item.DictationForm == DictationForm.Word_Select) {
				//设置选择题的干扰项
				item.ChooseTranslationOptions = new List<WordItem>();
				var temp = item;
				// The whole course's words serve as the distractor pool when the unit has fewer
				// than four words and so cannot supply three other words.
				var words = DbHelper.DB.GetWordList(_wordList[0].CourseId, 0).Result;
				// Keeps drawing until three distractors have been accepted.
				while (item.ChooseTranslationOptions.Count < 3) {
					WordItem one;
					if (_wordList.Count < 4) {
						var wordInfo = words[CommonConstant.GetRandomNumber(0, words.Count - 1)];
						one = new WordItem {
							Word = wordInfo.Word,
							Alias = wordInfo.Alias,
							Translation = wordInfo.Translation
						};
					}
					else {
						one = _wordList[CommonConstant.GetRandomNumber(0, _wordList.Count - 1)];
					}
					// Rejects a candidate already chosen or one sharing the target's word or
					// translation, so no wrong option matches the answer.
					if (!item.ChooseTranslationOptions.Contains(one) && one.Word != temp.Word && one.Translation != temp.Translation) {
						item.ChooseTranslationOptions.Add(one);
					}
				}
				// The answer is inserted among the three distractors, giving four options with
				// CorrectIndex pointing at it; e.g. CorrectIndex 2 puts the answer third.
				item.CorrectIndex = CommonConstant.GetRandomNumber(0, 3);
				item.ChooseTranslationOptions.Insert(item.CorrectIndex, temp);
			}
		}

		private void OnSelectedIndexChanged() {
			// Clears the highlight on the previous item and stops its audio; the first selection
			// has no previous item.
			if (_old != null) {
				AudioPlayerManager.StopMediaPlaying();
				_old.IsSelected = false;
			}
			_old = SelectedIndex;
			if (SelectedIndex != null) {
				// Turns the 1-based Id back into a word index.
				_currentIndex = SelectedIndex.Id - 1;
				SelectedIndex.IsSelected = true;
				LoadTemplate();
			}
		}

		public ICommand PreviousTitleCommand => new FreshAwaitCommand((obj, tcs) => {
			// Unlike PreCommand, this stops at the first word instead of wrapping.
			if (_currentIndex > 0) {
				SelectedIndex = IndexList[_currentIndex - 1];
			}
			tcs.SetResult(true);
		});

		public ICommand NextTitleCommand => new FreshAwaitCommand((obj, tcs) => {
			// Unlike NextCommand, this stops at the last word instead of wrapping.
			if (_currentIndex < IndexList.Count - 1) {
				SelectedIndex = IndexList[_currentIndex + 1];
			}
			tcs.SetResult(true);
		});

		public ICommand IndexCommand => new FreshAwaitCommand((obj, tcs) => {
			try {
				// A parameter that is not a SelectableListItem becomes null, which clears the
				// selection without loading a template.
				SelectedIndex = obj as SelectableListItem;
			}
			catch {
			}
			tcs.SetResult(true);
		});

		private SelectableListItem _old;
		private int _currentIndex;
		private int wordCount;
		private SuperWordTemplateBase currentTitleView;
		private double visualHeight;

		/// <summary>
		/// Treats two HomeworkWord objects as equal when their Ids match, and hashes by Id to
		/// agree.
		/// </summary>
		private class WordComparer : IEqualityComparer<HomeworkWord> {
			public bool Equals(HomeworkWord x, HomeworkWord y) {
				return x.Id == y.Id;
			}

			public int GetHashCode(HomeworkWord obj) {
				return obj.Id.GetHashCode();
			}
		}
	}
}
