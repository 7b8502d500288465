/*
 * A word-exercise view that shows the stored answer in one text field, plays a voice file on tap,
 * and copies the edited text back into the result.
 */
using System;
using Wellavio.Shared.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuperWordTemplate3 : SuperWordTemplateBase
    {
        public SuperWordTemplate3()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            RaiseLoadCompleted();
            _answer1.Text = Result.Answer;
        }

        void PlayTapped(object sender, EventArgs e)
        {
            PlayVoiceFile();
        }

        /// <summary>
        /// The timeout flag is not used here; the same Result object is updated in place and
        /// returned.
        /// </summary>
        public override WordResult GetResult(bool isTimeout)
        {
            Result.Answer = _answer1.Text;

            return Result;
        }
    }
}
