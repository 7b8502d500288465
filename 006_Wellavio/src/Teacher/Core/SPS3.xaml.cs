/*
 * Builds a five-question vocabulary quiz page from the mission resources and lets the user answer
 * the questions one at a time. Init turns each resource (or each of its extension entries) into
 * one Chinese-to-English and one English-to-Chinese multiple-choice item, then draws two and three
 * of them into _tests and shuffles that list. It then fills IndexList with one numbered entry per
 * question and selects the first entry on the main thread. Selecting an entry, either by tapping
 * the list or through the previous/next commands, stores the answer for the question being left,
 * then rebuilds the option grid for the new question. Each answer is kept on its PreviewTestItem,
 * and IsComplete reads it from there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Wellavio.Shared;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
	/// <summary>
	///		看听说-3
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SPS3 : PreviewTaskTemplateBase, IPreviewTestTaskTemplate
	{
		#region 字段属性

		/// <summary>
		/// 测试结果
		/// </summary>
		public List<PreviewTestItem> TestResult => _tests;

		/// <summary>
		/// 是否已完成所有题目
		/// </summary>
		public override bool IsComplete => _tests.All(x => !string.IsNullOrEmpty(x.Answer));

		/// <summary>
		/// 模板完成规则
		/// </summary>
		public override string CompleteRules => "完成所有题目后提交";

		/// <summary>
		/// 完成任务动作
		/// </summary>
		public event Action Submit;

		/// <summary>
		/// Position of the shown question, shared by _tests and IndexList because both are built in
		/// the same order.
		/// </summary>
		private int _currentIndex = 0;
		private List<PreviewTestItem> _tests = new List<PreviewTestItem>();
		/// <summary>
		/// Pools of English-to-Chinese and Chinese-to-English candidates filled by Init; questions
		/// are drawn from them afterwards.
		/// </summary>
		private List<PreviewTestItem> _toChinese = new List<PreviewTestItem>();
		private List<PreviewTestItem> _toEnglish = new List<PreviewTestItem>();
		private List<int> _answers = new List<int>();
		/// <summary>
		/// 目录
		/// </summary>
		public List<SelectableListItem> IndexList
		{
			get => _indexItems;
			set
			{
				// When the list changes, both navigation command properties are also re-raised so
				// that bound controls fetch commands built against the new list.
				if (Equals(IndexList, value))
				{
					return;
				}
				_indexItems = value;
				OnPropertyChanged(nameof(PreviousTitleCommand));
				OnPropertyChanged(nameof(NextTitleCommand));
				OnPropertyChanged(nameof(IndexList));
			}
		}
		private List<SelectableListItem> _indexItems = new List<SelectableListItem>();
		/// <summary>
		/// 当前选中条目
		/// </summary>
		public SelectableListItem SelectedIndex
		{
			get => _selectedIndex;
			set
			{
				if (Equals(_selectedIndex, value))
				{
					return;
				}

				// OnSelectedIndexChanged runs before the change notification, so the answer is
				// stored and the grid is rebuilt by the time bindings see the new value.
				_selectedIndex = value;
				OnSelectedIndexChanged();
				OnPropertyChanged("SelectedIndex");
			}
		}
		private SelectableListItem _selectedIndex;

		/// <summary>
		/// 上一个被点击的
		/// </summary>
		private SelectableListItem _oldIndex;

		/// <summary>
		/// 已选选项
		/// </summary>
		public SuperOptionControl AnswerSelectedItem
		{
			get => _answerSelectedItem;
			set
			{
				if (Equals(_answerSelectedItem, value))
				{
					return;
				}

				_answerSelectedItem = value;
				OnPropertyChanged("AnswerSelectedItem");
			}
		}
		private SuperOptionControl _answerSelectedItem;

		/// <summary>
		/// 选项结合
		/// </summary>
		public List<SuperOptionControl> Options
		{
			get => _options;
			set
			{
				if (Equals(Options, value))
				{
					return;
				}
				_options = value;
				OnPropertyChanged(nameof(Options));
			}
		}
		private List<SuperOptionControl> _options = new List<SuperOptionControl>();
		#endregion
		#region 构造方法
		public SPS3()
		{
			InitializeComponent();
			BindingContext = this;
			double theUpper = Math.Max(CommonConstant.SafeTopMargin, CommonConstant.SafeBottomMargin);
		}
		#endregion
		#region 公共方法

		public override void Init()
		{
			base.Init();
			// translateStrList and contentStrList are rebuilt for every resource, so removing the
			// correct answer from them only affects this resource's distractors.
			foreach (PreviewMissionResource currentContent in MissionResources)
			{
				//中文String列表
				var translateStrList = MissionResources.Select(x => x.Translation).ToList();
				//英文String列表
				var contentStrList = MissionResources.Select(x => x.Content.Replace("<", "").Replace(">", "").Replace("|", "")).ToList();
				// The extension entries are fetched synchronously through Result. When a resource
				// has any, one question pair is built per entry instead of one per resource.
				var extlist = (DbHelper.DB as TeacherDbHelper).GetUnitTaskResourceExt(currentContent.Id).Result;
				if (extlist != null && extlist.Count > 0)
				{
					foreach (var ext in extlist)
					{
						var ctranslateStrList = extlist.Select(x => x.Translation).ToList();
						//全部词汇
						var contentDic = GetOptionList(currentContent.Content.Replace("|", ""), extlist);
						var item = new PreviewTestItem()
						{
							Id = currentContent.Id,
							TemplateForm = PreviewTestForm.ChineseToEnglish,
							Ask = $"\"{ext.Translation}\"的英文表达是？",
						};
						var list = new List<string>();//答案内容
						list.Add(contentDic[ext.Id]);
						contentDic.Remove(ext.Id);
						var total = contentDic.Count;
						// Up to three distractors are drawn without repetition by removing each
						// pick from the dictionary. With only two other variants, the question has
						// three options.
						for (int i = 0; i < 3 && i < total; i++)
						{
							var index = CommonConstant.GetRandomNumber(0, contentDic.Count - 1);
							list.Add(contentDic.ElementAt(index).Value);
							contentDic.Remove(contentDic.ElementAt(index).Key);
						}
						//赋值
						item.Selected = GetRandomList(list);
						// RightAnswer stores the position that IndexOf finds for the correct text
						// in the shuffled option list.
						item.RightAnswer = item.Selected.IndexOf(list[0]).ToString();
						this._toEnglish.Add(item);

						//翻译为中文
						var titem = new PreviewTestItem()
						{
							Id = currentContent.Id,
							TemplateForm = PreviewTestForm.EnglishToChinese,
							Ask = $"\"{list[0]}\"的中文意思是？",
						};
						var tlist = new List<string>();//答案内容
						tlist.Add(ext.Translation);
						// Remove drops only the first matching translation, so a duplicate
						// translation can still appear as a distractor.
						ctranslateStrList.Remove(ext.Translation);
						total = ctranslateStrList.Count;
						for (int i = 0; i < 3 && i < total; i++)
						{
							var index = CommonConstant.GetRandomNumber(0, ctranslateStrList.Count - 1);
							tlist.Add(ctranslateStrList[index]);
							ctranslateStrList.RemoveAt(index);
						}
						titem.Selected = GetRandomList(tlist);
						titem.RightAnswer = titem.Selected.IndexOf(ext.Translation).ToString();
						_toChinese.Add(titem);
					}
				}
				else
				{

					var item = new PreviewTestItem()
					{
						Id = currentContent.Id,
						TemplateForm = PreviewTestForm.ChineseToEnglish,
						Ask = $"\"{currentContent.Translation}\"的英文表达是？",
					};
					var list = new List<string>();//答案内容
					list.Add(currentContent.Content.Replace("|", ""));
					contentStrList.Remove(currentContent.Content.Replace("|", ""));
					var total = contentStrList.Count;
					for (int i = 0; i < 3 && i < total; i++)
					{
						var index = CommonConstant.GetRandomNumber(0, contentStrList.Count - 1);
						list.Add(contentStrList[index]);
						contentStrList.RemoveAt(index);
					}
					//赋值
					item.Selected = GetRandomList(list);
					item.RightAnswer = item.Selected.IndexOf(currentContent.Content.Replace("|", "")).ToString();
					this._toEnglish.Add(item);

					//翻译为中文
					var titem = new PreviewTestItem()
					{
						Id = currentContent.Id,
						TemplateForm = PreviewTestForm.EnglishToChinese,
						Ask = $"\"{currentContent.Content.Replace("|", "")}\"的中文意思是？",
					};
					var tlist = new List<string>();//答案内容
					tlist.Add(currentContent.Translation);
					translateStrList.Remove(currentContent.Translation);
					total = translateStrList.Count;
					for (int i = 0; i < 3 && i < total; i++)
					{
						var index = CommonConstant.GetRandomNumber(0, translateStrList.Count - 1);
						tlist.Add(translateStrList[index]);
						translateStrList.RemoveAt(index);
					}
					titem.Selected = GetRandomList(tlist);
					titem.RightAnswer = titem.Selected.IndexOf(currentContent.Translation).ToString();
					_toChinese.Add(titem);
				}
				
			}
			// A lone English-to-Chinese item is duplicated so that two such questions always
			// exist. The copy is a separate object, so each of the two questions must be answered
			// on its own before IsComplete is true.
			if (_toChinese.Count == 1)
			{
				//复制，让两个题目内容相同
				_tests.Add(_toChinese[0]);
				_tests.Add(new PreviewTestItem()
				{
					Id = _toChinese[0].Id,
					Content = _toChinese[0].Content,
					Translation = _toChinese[0].Translation,
					TemplateForm = _toChinese[0].TemplateForm,
					Ask = _toChinese[0].Ask,
					Selected = _toChinese[0].Selected,
					RightAnswer = _toChinese[0].RightAnswer,
				});
			}
			else
			{
				// Two items are drawn at random and removed from the pool, so the same item is not
				// picked twice.
				for (int i = 0; i < 2; i++)
				{
					//获得2个英译中
					var index = CommonConstant.GetRandomNumber(0, _toChinese.Count - 1);
					_tests.Add(_toChinese[index]);
					_toChinese.RemoveAt(index);
				}
			}

			// The Chinese-to-English slots are padded to three. One item gives the original plus
			// two copies. Two items give both plus a copy of the first. Otherwise three distinct
			// items are drawn. For example, three resources without extensions yield 2 + 3 = 5
			// questions.
			if (_toEnglish.Count == 1)
			{
				//复制，让三个题目内容相同
				_tests.Add(_toEnglish[0]);
				_tests.Add(new PreviewTestItem()
				{
					Id = _toEnglish[0].Id,
					Content = _toEnglish[0].Content,
					Translation = _toEnglish[0].Translation,
					TemplateForm = _toEnglish[0].TemplateForm,
					Ask = _toEnglish[0].Ask,
					Selected = _toEnglish[0].Selected,
					RightAnswer = _toEnglish[0].RightAnswer,
				});
				_tests.Add(new PreviewTestItem()
				{
					Id = _toEnglish[0].Id,
					Content = _toEnglish[0].Content,
					Translation = _toEnglish[0].Translation,
					TemplateForm = _toEnglish[0].TemplateForm,
					Ask = _toEnglish[0].Ask,
					Selected = _toEnglish[0].Selected,
					RightAnswer = _toEnglish[0].RightAnswer,
				});
			}
			else if (_toEnglish.Count == 2)
			{
				//复制，让2个题目内容相同
				_tests.Add(_toEnglish[0]);
				_tests.Add(_toEnglish[1]);
				_tests.Add(new PreviewTestItem()
				{
					Id = _toEnglish[0].Id,
					Content = _toEnglish[0].Content,
					Translation = _toEnglish[0].Translation,
					TemplateForm = _toEnglish[0].TemplateForm,
					Ask = _toEnglish[0].Ask,
					Selected = _toEnglish[0].Selected,
					RightAnswer = _toEnglish[0].RightAnswer,
				});
			}
			else
			{
				for (int i = 0; i < 3; i++)
				{
					//获得3个中译英
					var index = CommonConstant.GetRandomNumber(0, _toEnglish.Count - 1);
					_tests.Add(_toEnglish[index]);
					_toEnglish.RemoveAt(index);
				}
			}

			// The combined list is shuffled so the two question kinds are interleaved. The index
			// list below is numbered from 1 in this final order.
			_tests = GetRandomList(_tests);

			//UI选项
			if (_tests.Count > 0)
			{
				var list = new List<SelectableListItem>();
				for (int i = 1; i <= _tests.Count; i++)
				{
					list.Add(new SelectableListItem()
					{
						Id = i,
						Content = i.ToString()
					});
				}
				IndexList = list;
				Device.BeginInvokeOnMainThread(() =>
				{
					// Setting SelectedIndex triggers OnSelectedIndexChanged, which renders the
					// first question.
					SelectedIndex = IndexList[0];
				});
			}
		}

		/// <summary>
		/// 获得选项集合
		/// </summary>
		/// <param name="content"></param>
		/// <param name="items"></param>
		/// <returns></returns>
		private Dictionary<int, string> GetOptionList(string content, List<PreviewMissionResourceExt> items)
		{
			// Extension ids must be unique, because Dictionary.Add throws on a repeated key.
			var dic = new Dictionary<int, string>();
			foreach (var item in items)
			{
				var s = content;
				if (!string.IsNullOrEmpty(item.Content1))
				{
					s = s.Substring(0, s.IndexOf('<')) + item.Content1 + s.Substring(s.IndexOf('>') + 1);
				}
				if (!string.IsNullOrEmpty(item.Content2))
				{
					s = s.Substring(0, s.IndexOf('<')) + item.Content2 + s.Substring(s.IndexOf('>') + 1);
				}

				
				dic.Add(item.Id, s);
			}
			return dic;
		}

		/// <summary>
		/// 随机排列集合
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="inputList"></param>
		/// <returns></returns>
		private List<T> GetRandomList<T>(List<T> inputList)
		{
			//拷贝一份，防止洗牌影响原序列
			var copyList = new T[inputList.Count];
			// The input list is left unchanged, and a new list with the same elements is returned.
			inputList.CopyTo(copyList);
			//用于洗牌的临时序列
			var washList = new List<T>();
			washList.AddRange(copyList);
			//洗的牌临时序列
			var cardList = new List<T>();
			// Each call takes its own seed, so calls made in the same millisecond shuffle
			// independently.
			var random = new Random(Guid.NewGuid().GetHashCode());
			while (washList.Count > 0)
			{
				// Each pass moves one random remaining element to the output. Remove deletes an
				// equal element, so repeated values keep their count.
				var index = random.Next(0, washList.Count);
				var item = washList[index];
				washList.Remove(item);
				cardList.Add(item);
			}
			return cardList;
		}
		#endregion

		#region 私有方法
		private void RefreshData()
		{
			// The option controls and grid rows are rebuilt from scratch for each question.
			// AnswerSelectedItem is cleared so that the previous question's choice does not carry
			// over.
			Options.Clear();
			//清空列表
			_gridContent.Children.Clear();
			_gridContent.RowDefinitions.Clear();
			AnswerSelectedItem = null;

			var currentItem = _tests[this._currentIndex];
			_ask.Text = currentItem.Ask;
			for (int i = 0; i < currentItem.Selected.Count; i++)
			{
				var item = new SuperOptionControl()
				{
					OriId = i + 1,
					OptionNum = ((char)(65 + i)).ToString(),
					OptionContent = currentItem.Selected[i],
					IsSelected = false
				};
				var tap = new TapGestureRecognizer();
				tap.Tapped += (a, e) =>
				{
					var current = (SuperOptionControl)a;
					// Tapping an already selected option does nothing. Otherwise the new option
					// replaces the earlier choice, and the answer is written straight to the
					// current question.
					if (!current.IsSelected)
					{
						current.IsSelected = true;
						if (AnswerSelectedItem != null && !current.Equals(AnswerSelectedItem))
						{
							AnswerSelectedItem.IsSelected = false;
						}
						AnswerSelectedItem = current;
						RefreshAnswer();
					}
				};
				Options.Add(item);
				item.GestureRecognizers.Add(tap);
				// Every row gets an equal star share, so the options split the grid height evenly.
				_gridContent.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
				Grid.SetRow(item, i);
				_gridContent.Children.Add(item);
			}
			//赋值过往答案
			if (!string.IsNullOrEmpty(currentItem.Answer))
			{
				// A stored answer is an OriId string, so it is parsed back to find the option
				// control to highlight.
				AnswerSelectedItem = Options.FirstOrDefault(x => x.OriId == int.Parse(currentItem.Answer));
				if (AnswerSelectedItem != null)
				{
					AnswerSelectedItem.IsSelected = true;
				}
			}
		}

		/// <summary>
		/// 选中目录改变
		/// </summary>
		private void OnSelectedIndexChanged()
		{
			// Only one index entry is highlighted at a time, so the previous entry is cleared
			// first.
			if (_oldIndex != null)
			{
				_oldIndex.IsSelected = false;
			}
			if (_tests.Count > 0)
			{
				// The answer is saved before _currentIndex moves, so it is written to the question
				// being left rather than the new one.
				RefreshAnswer();
				SelectedIndex.IsSelected = true;
				_currentIndex = IndexList.IndexOf(SelectedIndex);
				RefreshData();
			}

			_oldIndex = SelectedIndex;

			// Scrolling is queued on the main thread so that it runs after the list has taken the
			// new selection, centring the entry with animation.
			Device.BeginInvokeOnMainThread(() =>
			{
				_indexList.ScrollTo(SelectedIndex, Syncfusion.ListView.XForms.ScrollToPosition.Center, true);
			});
		}

		/// <summary>
		/// 刷新答案
		/// </summary>
		private void RefreshAnswer()
		{
			var item = _tests[_currentIndex];
			if (item != null && AnswerSelectedItem != null)
			{
				// The index entry is flagged as checked, which marks that question as answered in
				// the list.
				item.Answer = AnswerSelectedItem.OriId.ToString();
				if (!string.IsNullOrEmpty(item.Answer))
				{
					IndexList[_currentIndex].Checked = true;
				}
				else
				{
					IndexList[_currentIndex].Checked = false;
				}
			}
		}
		#endregion

		#region 命令

		/// <summary>
		/// 上一个命令
		/// </summary>
		public ICommand PreviousTitleCommand => new FreshAwaitCommand(
			(obj, tcs) =>
			{
				if (_currentIndex > 0)
				{
					SelectedIndex = IndexList[_currentIndex - 1];
				}
				// The awaitable command is completed even when already at the first question, so
				// the command does not stay pending.
				tcs.SetResult(true);
			});

		/// <summary>
		/// 下一个命令
		/// </summary>
		public ICommand NextTitleCommand => new FreshAwaitCommand(
			(obj, tcs) =>
			{
				// Stops at the last entry. The task still completes, so the command can run again.
				if (_currentIndex < IndexList.Count - 1)
				{
					SelectedIndex = IndexList[_currentIndex + 1];
				}
				tcs.SetResult(true);
			});

		#endregion


	}
}
