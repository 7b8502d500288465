/*
 * Shows a page with two panels side by side and switches between them by sliding them across the
 * screen, fading and changing the title, and showing or hiding the _savb control. IsDeanBatch
 * records which panel is showing. Each transition method sets IsDeanBatch first and then runs its
 * animation. Closing the page goes through the view model's CloseCommand. The Return tap first
 * leaves the second panel if that panel is open. List scroll events turn the view model's HaveMore
 * flag on and off.
 */
using System;
using System.Linq;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuperBatchSubscribePage : ContentPageBase<SuperBatchSubscribeViewModel>
    {
        public SuperBatchSubscribePage()
        {
            InitializeComponent();

            // Moves the school goods panel one screen width to the right, so the page opens on the
            // subscribe panel. ToVIPView later slides it from there to 0.
            _schoolGoodsView.TranslationX = CommonConstant.ScreenWidth;
        }

        /// <summary>
        /// Returning true tells the platform the press was handled, so the page is not popped
        /// automatically and CloseCommand decides what happens. Without a view model, the default
        /// back behaviour applies.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.CloseCommand.Execute(null);
                return true;
            }

            return base.OnBackButtonPressed();
        }

        void _list_ItemAppearing(System.Object sender, Syncfusion.ListView.XForms.ItemAppearingEventArgs e)
        {
            if (ViewModel != null)
            {
                // Runs when the last item of the data source comes into view. HaveMore is then
                // cleared. ItemDisappearing sets it again when that item scrolls out.
                if (_list.DataSource.Items.ToList().Last() == e.ItemData)
                {
                    ViewModel.HaveMore = false;
                }
            }
        }

        void _list_ItemDisappearing(System.Object sender, Syncfusion.ListView.XForms.ItemDisappearingEventArgs e)
        {
            if (ViewModel != null)
            {
                if (_list.DataSource.Items.ToList().Last() == e.ItemData)
                {
                    ViewModel.HaveMore = true;
                }
            }

        }

        void ChangeSchoolGoods_Tapped(System.Object sender, System.EventArgs e)
        {
            ToVIPView();
        }


        void ChangeSubscribe_Tapped(System.Object sender, System.EventArgs e)
        {
            ToSubscribeView();
        }


        /// <summary>
        /// On the school goods panel, Return slides back to the subscribe panel instead of closing
        /// the page. Only on the subscribe panel does it run CloseCommand.
        /// </summary>
        void Return_Tapped(System.Object sender, System.EventArgs e)
        {
            if (IsDeanBatch)
            {
                ToSubscribeView();
            }
            else
            {
                ViewModel?.CloseCommand.Execute(null);
            }

        }

        bool job;
        /// <summary>
        /// Raises PropertyChanged only when the value really changes. Setting the same value twice
        /// sends no notification.
        /// </summary>
        bool IsDeanBatch
        {
            get => job; set
            {
                if (job != value)
                {
                    job = value;
                    OnPropertyChanged($"{nameof(IsDeanBatch)}");
                }
            }
        }



        void ToSubscribeView()
        {
            IsDeanBatch = false;

            Animation animation = new Animation();

            // Each child animation runs over a fraction of the 250 ms total. This one uses 0 to 1,
            // so both panels slide for the full 250 ms in opposite directions.
            animation.Add(0, 1, new Animation((v) =>
            {
                this._subscribeView.TranslationX = v;
            }, -CommonConstant.ScreenWidth, 0));

            animation.Add(0, 1, new Animation((v) =>
            {
                this._schoolGoodsView.TranslationX = v;
            }, 0, CommonConstant.ScreenWidth));

            // The title fades out between 0.2 and 0.4, which is 50 to 100 ms. Its finish callback
            // changes the title while it is invisible. The next animation fades it back in from
            // 150 to 200 ms.
            animation.Add(0.2, 0.4, new Animation((v) =>
            {
                this._title.Opacity = v;
            }, 1, 0, null, () =>
             {
                 this.ViewModel.Title = "批量订阅";
             }));

            animation.Add(0.6, 0.8, new Animation((v) =>
            {
                this._title.Opacity = v;
            }, 0, 1));

            // Fades _savb out over the first 125 ms. It is disabled only when the fade finishes,
            // so it can still be tapped while fading.
            animation.Add(0, 0.5, new Animation((v) =>
            {
                this._savb.Opacity = v;
            }, 1, 0, null, () =>
             {
                 this._savb.IsEnabled = false;
             }));

            animation.Commit(
                owner: this,
                name: "ToSubscribeAnimation",
                rate: 100,
                length: 250,
                easing: Easing.SinInOut
            );

        }

        void ToVIPView()
        {
            IsDeanBatch = true;
            Animation animation = new Animation();

            animation.Add(0, 1, new Animation((v) =>
            {
                this._subscribeView.TranslationX = v;
            }, 0, -CommonConstant.ScreenWidth));

            animation.Add(0, 1, new Animation((v) =>
            {
                this._schoolGoodsView.TranslationX = v;
            }, CommonConstant.ScreenWidth, 0));

            animation.Add(0.2, 0.4, new Animation((v) =>
            {
                this._title.Opacity = v;
            }, 1, 0, null, () =>
            {
                this.ViewModel.Title = "教务长订阅";
            }));

            animation.Add(0.6, 0.8, new Animation((v) =>
            {
                this._title.Opacity = v;
            }, 0, 1));

            // The reverse of the subscribe transition: _savb fades in over the second half, from
            // 125 to 250 ms. It is enabled only when the fade finishes.
            animation.Add(0.5, 1, new Animation((v) =>
            {
                this._savb.Opacity = v;
            }, 0, 1, null, () =>
            {
                this._savb.IsEnabled = true;
            }));

            animation.Commit(
                owner: this,
                name: "ToVIPAnimation",
                rate: 100,
                length: 250,
                easing: Easing.SinInOut
            );
        }
    }
}
