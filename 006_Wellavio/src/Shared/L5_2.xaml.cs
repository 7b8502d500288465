/*
 * Places one text box over a picture for each answer position and saves or restores what the user
 * typed. Init must run first: it reads the picture's pixel size from Title and the box positions
 * from SubTitle.Title, given as "x|y" pairs joined by "||". On the first usable size allocation,
 * the picture fills the given width. Each box is then placed at its position, scaled by the same
 * factor, and a previous Result.Answer is written back into the boxes. GetResult joins the box
 * texts back into that same "||" format.
 */
using Wellavio.Shared.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class L5_2 : TemplateBase
    {
        private double imageWidth;
        /// <summary>
        /// Source pixel size of the picture, read from Title in Init; their ratio fixes the
        /// displayed height and the scale applied to every box position.
        /// </summary>
        private double imageRealHeight;
        private double imageRealWidth;
        
        /// <summary>
        /// One item per answer box, in SubTitle.Title order; the same index links a position, its
        /// Entry and a slot of the saved answer string.
        /// </summary>
        private List<CircleWordInfo> results;
        public L5_2()
        {
            InitializeComponent();
            Orientation = ScrollOrientation.Both;
        }

        public override void Init()
        {                                 
            results = new List<CircleWordInfo>();
            CorrectAnswer = SubTitle.Answer;
            
            // Title holds "width|height", for example "800|600".
            string[] arr = Title.Split(new string[] { "|" }, StringSplitOptions.None);
            imageRealWidth =int.Parse(arr[0]);
            imageRealHeight = int.Parse(arr[1]);

            foreach (string s in SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None))
            {
                string[] strs = s.Split(new string[] { "|" }, StringSplitOptions.None);
                results.Add(new CircleWordInfo() { X = int.Parse(strs[0]), Y = int.Parse(strs[1]) });
            }
 
        }
        protected override void OnSizeAllocated(double rWidth, double rHeight)
        {
            base.OnSizeAllocated(rWidth, rHeight);
            // IsLoaded makes layout and answer restore happen only once, and results must already
            // be filled by Init.
            if (rWidth<=0 ||rHeight<=0||IsLoaded )
            {
                return;
            }
 
             _image.Source = ResourcePath + SubTitle.Image + ".png";
             _image.WidthRequest = imageWidth = rWidth;
            _image.HeightRequest = imageWidth * imageRealHeight / imageRealWidth;
            // Example: real width 800 shown at 400 gives times 0.5, so a box at (120, 60) is
            // placed at (60, 30).
            double times = imageWidth / imageRealWidth;

            for (int i = _relativeLayout.Children.Count - 1; i >= 0; i--)
            {
                _relativeLayout.Children.RemoveAt(i);
                results[i].MyObject = null;
            }
            for (int i = 0; i < results.Count; i++)
            {
                var item = results[i];

                Entry entry = new Entry();
                entry.WidthRequest = 35;
                entry.BackgroundColor = Color.LightGray;
                entry.TextColor = Color.Purple;
                entry.Opacity = 0.5;
                entry.FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
                item.MyObject = entry;
                _relativeLayout.Children.Add(item.MyObject as Entry, Constraint.Constant(item.X * times), Constraint.Constant(item.Y * times));

            }
            List<string> userlist = new List<string>();
            if (!string.IsNullOrEmpty(Result.Answer) && Result.Answer != "")
            {
                userlist = Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None).ToList();
            }                   
            // Slot i-1 fills box i-1; a single space is the blank marker written by GetResult, so
            // such boxes stay empty.
            for (var i = 1; i < userlist.Count + 1; i++)
            {
                if (!string.IsNullOrEmpty(userlist[i - 1]) && userlist[i - 1] != " ")
                {
                    (results[i - 1].MyObject as Entry).Text = userlist[i - 1];
                }
            }


            IsLoaded = true;
            RaiseLoadCompleted();
        }


        public override TitleResult GetResult(bool isTimeout)
        {
            // If building the string throws, the catch leaves Result.Answer unchanged and Result
            // is still returned.
            try
            {
                string userAnswer = null;
               
                foreach (var item in results)
                {
                    if (string.IsNullOrEmpty((item.MyObject as Entry).Text))
                    {
                        userAnswer += " ||";
                    } 
                    else                    
                    {
                        userAnswer += (item.MyObject as Entry).Text + "||";
                    }
                    
                }

                // Every box appends a separator, so the trailing one is cut: texts "a", "" and "c"
                // give "a|| ||c||", then "a|| ||c".
                if (userAnswer.EndsWith("||"))
                {
                    userAnswer =   userAnswer.Remove(userAnswer.LastIndexOf("||"));
                }
                Result.Answer = userAnswer;
            }
            catch
            {
            }
            return Result;

        }

        void HomeworkEntryTapped(object sender, bool e)
        {

        }
    }   
}
