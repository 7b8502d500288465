/*
 * Shows the inherited Translation and lets the user edit an answer, loading Result.Answer into the
 * text field in Init and copying the field back into Result in GetResult.
 */
using Wellavio.Shared.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuperWordTemplate1 : SuperWordTemplateBase
    {
        public SuperWordTemplate1()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            TranslationLabel.Text = Translation;
            _answer2.Text = Result.Answer;
        }

        public override WordResult GetResult(bool isTimeout)
        {
            // The text is saved whatever isTimeout is, and the same inherited Result instance is
            // returned.
            Result.Answer = _answer2.Text;
            return Result;
        }
    }
}
