/*
 * A Xamarin.Forms content view for one selectable option. It exposes id, text, number, colour and
 * image as properties that raise change notifications only when the value really changes. Setting
 * IsSelected swaps OptionColor and OptionImage between two preset pairs through their own setters,
 * so anything bound to those properties also refreshes. The starting field values equal the
 * unselected pair.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Shared.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuperOptionControl : ContentView
    {
        #region 私有属性

        /// <summary>
        /// Nothing in this class reacts to this value beyond raising its change notification.
        /// </summary>
        private int m_oriId = 0;

        private string m_optionContent = "";
        /// <summary>
        /// Matches the image that IsSelected's false branch assigns, so a new control starts with
        /// the unselected look.
        /// </summary>
        private string m_optionImage = "option_normal.png";
        private string m_optionNum = "";
        #endregion

        #region 公开属性

        public int OriId
        {
            set
            {
                if (m_oriId == value)
                {
                    return;
                }

                m_oriId = value;

                OnPropertyChanged("OriId");
            }

            get
            {
                return m_oriId;
            }
        }

        /// <summary>
        /// Same hex value as the unselected branch of IsSelected, so colour and image agree before
        /// any selection.
        /// </summary>
        private Xamarin.Forms.Color m_optionColor = Xamarin.Forms.Color.FromHex("#FDE78E");
        public Xamarin.Forms.Color OptionColor
        {
            set
            {
                if (m_optionColor == value)
                {
                    return;
                }

                m_optionColor = value;

                OnPropertyChanged("OptionColor");
            }

            get
            {
                return m_optionColor;
            }
        }

        public string OptionContent
        {
            set
            {
                // Ordinal comparison suppresses the notification for identical text. Two nulls
                // compare equal, so assigning null twice notifies only once.
                if (string.Equals(m_optionContent, value, StringComparison.Ordinal))
                {
                    return;
                }

                m_optionContent = value;

                OnPropertyChanged("OptionContent");
            }

            get
            {
                return m_optionContent;
            }
        }

        public string OptionImage
        {
            set
            {
                if (string.Equals(m_optionImage, value, StringComparison.Ordinal))
                {
                    return;
                }

                m_optionImage = value;

                OnPropertyChanged("OptionImage");
            }

            get
            {
                return m_optionImage;
            }
        }

        public string OptionNum
        {
            set
            {
                if (string.Equals(m_optionNum, value, StringComparison.Ordinal))
                {
                    return;
                }

                m_optionNum = value;

                OnPropertyChanged("OptionNum");
            }

            get
            {
                return m_optionNum;
            }
        }

        private bool isSelected = false;
        public bool IsSelected
        {
            set
            {
                if (isSelected == value)
                {
                    return;
                }

                isSelected = value;


                OnPropertyChanged("IsSelected");

                // Reached only after a real change, because the early return filters repeats. For
                // example, true followed by true again swaps colour and image once, raising
                // IsSelected, then OptionColor, then OptionImage.
                if (value)
                {
                    OptionColor = Color.FromHex("#6699FF");

                    OptionImage = "option_sel.png";

                }
                else
                {
                    OptionColor = Color.FromHex("#FDE78E");

                    OptionImage = "option_normal.png";

                }

            }
            get
            {
                return isSelected;
            }
        }

        #endregion

        public SuperOptionControl()
        {
            // Loads the compiled XAML for this view before the instance is used.
            InitializeComponent();
        }
    }
}
