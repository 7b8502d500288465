/*
 * Wraps a CustomLabel with a selected flag whose setter restyles it: selected gives a fixed
 * highlight background, deselected gives white and underlines text without an underscore.
 */
using Xamarin.Forms;

namespace Wellavio.Shared
{
 public class SuperAskLabel
    {
   

        bool _selected;
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;


                // Selecting changes only the background, so an underline from an earlier deselect
                // stays.
                if (_selected)
                {
                    
                   this.customLabel.BackgroundColor = Xamarin.Forms.Color.FromHex("#65FEFE");
                }
                else
                {
                    if (!this.customLabel.Text.Contains("_"))
                    {
                        this.customLabel.TextDecorations= TextDecorations.Underline;
                    }
                   
                    this.customLabel.BackgroundColor = Xamarin.Forms.Color.White;
                }
            }
        }
        public Shared.Control.CustomLabel customLabel { get; set; }
        public string orignalstring = "";
        public SuperAskLabel(Shared.Control.CustomLabel cl,bool b=false)
        {
            customLabel=cl;
            orignalstring = cl.Text;
            // Setting through the property styles the label at once, so a new label starts
            // deselected and styled unless b is true.
            this.Selected=b;
        }


    }
}
