// Stand-in for Xamarin.Forms.Platform.Android (not served here): the activity that shows a Forms application on the device screen and keeps its alerts until answered.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>A dialog waiting on the screen for the user's answer: one of its buttons, or back (cancel).</summary>
    public sealed class PendingDialog
    {
        readonly Action<int> answer;
        readonly Action cancel;

        public PendingDialog(string title, string message, IReadOnlyList<string> buttons, Action<int> answer, Action cancel = null)
        {
            Title = title;
            Message = message;
            Buttons = buttons;
            this.answer = answer;
            this.cancel = cancel;
        }

        public string Title { get; }
        public string Message { get; }
        public IReadOnlyList<string> Buttons { get; }

        /// <summary>Set when answered (the dialog has closed).</summary>
        public bool Answered { get; private set; }

        /// <summary>Host: taps the button with that index, which closes the dialog and gives its answer.</summary>
        public void Answer(int index)
        {
            if (Answered)
                return;
            Answered = true;
            answer(index);
        }

        /// <summary>Host: back closes the dialog without a button.</summary>
        public void Cancel()
        {
            if (Answered)
                return;
            Answered = true;
            cancel?.Invoke();
        }
    }

    /// <summary>
    /// LoadApplication makes the application current and shows its MainPage; the application hears start, sleep
    /// and resume from the activity's lifecycle. Forms' alerts and action sheets wait in PendingDialogs until the
    /// device answers them. Back goes to the page on top (a modal page, else MainPage), then to the activity.
    /// </summary>
    public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        readonly List<PendingDialog> dialogs = new List<PendingDialog>();
        Application application;
        bool started, paused;

        /// <summary>Host: the application this activity shows.</summary>
        public Application FormsApplication => application;

        /// <summary>Host: the dialogs open now, the oldest first.</summary>
        public IReadOnlyList<PendingDialog> PendingDialogs
        {
            get
            {
                lock (dialogs)
                {
                    dialogs.RemoveAll(d => d.Answered);
                    return dialogs.ToArray();
                }
            }
        }

        protected void LoadApplication(Application application)
        {
            this.application = application ?? throw new ArgumentNullException(nameof(application));
            Application.SetCurrentApplication(application);
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) => Show(new PendingDialog(
                args.Title, args.Message, new[] { args.Accept, args.Cancel }.Where(b => b != null).ToArray(),
                i => args.SetResult(args.Accept != null && i == 0), () => args.SetResult(false))));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, args) =>
            {
                var buttons = new[] { args.Destruction }.Concat(args.Buttons ?? Enumerable.Empty<string>()).Append(args.Cancel).Where(b => b != null).ToArray();
                Show(new PendingDialog(args.Title, null, buttons, i => args.SetResult(buttons[i]), () => args.SetResult(args.Cancel)));
            });
            // Pages shown take part in the platform (their queued alerts go out then) and elements added get their
            // effects; the device lays out the rest.
            application.DescendantAdded += (sender, e) =>
            {
                if (e.Element is Page page)
                    page.IsPlatformEnabled = true;
                ElementViews.Attach(e.Element);
            };
            if (application.MainPage != null)
            {
                application.MainPage.IsPlatformEnabled = true;
                ElementViews.Attach(application.MainPage);
                application.MainPage.SendAppearing();
            }
        }

        void Show(PendingDialog dialog)
        {
            lock (dialogs)
                dialogs.Add(dialog);
        }

        /// <summary>The page on top: the last modal page, else MainPage.</summary>
        Page TopPage => application?.MainPage?.Navigation.ModalStack.LastOrDefault() ?? application?.MainPage;

        protected override void OnResume()
        {
            base.OnResume();
            if (application == null)
                return;
            if (!started)
            {
                started = true;
                application.SendStart();
            }
            else if (paused)
            {
                application.SendResume();
            }
            paused = false;
        }

        protected override void OnPause()
        {
            base.OnPause();
            if (application != null && started)
            {
                paused = true;
                application.SendSleep();
            }
        }

        protected override void OnDestroy()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
            base.OnDestroy();
        }

        public override void OnBackPressed()
        {
            var page = TopPage;
            if (page != null && page.SendBackButtonPressed())
                return;
            base.OnBackPressed();
        }
    }
}
