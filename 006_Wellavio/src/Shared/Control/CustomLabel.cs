/*
 * Extends the label with several plain values: the integers OriId, XX, YY and Flag, two start
 * coordinates, and underline and strike-through switches. Each is kept in a field and announced
 * through property-changed only on a real change. The constructors chain downward. The
 * one-argument form passes black and the platform's large named size to the three-argument form,
 * which first runs the parameterless constructor and then overrides its colour. The four-argument
 * form finally replaces the vertical centring that was set before it.
 */
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    public class CustomLabel : Label
    {
        public int OriId
        {
            get
            {
                return this.oriId;
            }
            set
            {
                if (this.oriId == value)
                {
                    return;
                }
                this.oriId = value;
                this.OnPropertyChanged();
            }
        }

        private int oriId;

        public int XX
        {
            get
            {
                return this.xx;
            }
            set
            {
                if (this.xx == value)
                {
                    return;
                }
                this.xx = value;
                this.OnPropertyChanged();
            }
        }

        private int xx;

        public int YY
        {
            get
            {
                return this.yy;
            }
            set
            {
                if (this.yy == value)
                {
                    return;
                }
                this.yy = value;
                this.OnPropertyChanged();
            }
        }

        private int yy;

        public int Flag
        {
            get
            {
                return this.flag;
            }
            set
            {
                if (this.flag == value)
                {
                    return;
                }
                this.flag = value;
                this.OnPropertyChanged();
            }
        }

        private int flag;

        public double StartXPoint
        {
            get { return this.startXPoint; }
            set
            {
                // Doubles are compared with ==, so assigning the same value again is ignored. NaN
                // never equals itself, so assigning NaN notifies every time.
                if (this.startXPoint == value)
                {
                    return;
                }
                this.startXPoint = value;
                this.OnPropertyChanged();
            }
        }
        private double startXPoint;

        public double StartYPoint
        {
            get { return this.startYPoint; }
            set
            {
                if (this.startYPoint == value)
                {
                    return;
                }
                this.startYPoint = value;
                this.OnPropertyChanged();
            }
        }
        private double startYPoint;

        public bool IsUnderline
        {
            get
            {
                return this.isUnderline;
            }
            set
            {
                if (this.isUnderline == value)
                {
                    return;
                }
                // This class never changes the label's text decoration from this flag; the value
                // reaches other code only through the property and its change notification.
                this.isUnderline = value;
                this.OnPropertyChanged();
            }
        }
        private bool isUnderline = false;

        public bool IsStrikeThrough
        {
            get
            {
                return this.isStrikeThrough;
            }
            set
            {
                if (this.isStrikeThrough == value)
                {
                    return;
                }
                this.isStrikeThrough = value;
                this.OnPropertyChanged();
            }
        }
        private bool isStrikeThrough = false;


        /// <summary>
        /// Initializes a new instance of the <see cref="CustomLabel"/> class.
        /// </summary>
        public CustomLabel() : base()
        {
            // Word wrap and black text become the defaults for every overload, because all the
            // other constructors chain to this one.
            LineBreakMode = LineBreakMode.WordWrap;
            TextColor = Color.Black;
            // The font family is bound by resource key rather than set once, so replacing that
            // resource later also updates labels that already exist.
            SetDynamicResource(Label.FontFamilyProperty, "FontNameShuiZhu");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomLabel"/> class.
        /// </summary>
        /// <param name="text">Text.</param>
        public CustomLabel(string text) : this(text, Color.Black, Device.GetNamedSize(NamedSize.Large, typeof(Label)))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomLabel"/> class.
        /// </summary>
        /// <param name="text">Text.</param>
        /// <param name="textColor">Text color.</param>
        /// <param name="fontSize">Font size.</param>
        public CustomLabel(string text, Color textColor, double fontSize) : this()
        {
            // This runs after the parameterless constructor, so the caller's colour replaces the
            // default black. The one-argument overload supplies black and the large named size,
            // whose value the platform decides.
            Text = text;
            FontSize = fontSize;
            TextColor = textColor;
            // Centring stays in effect for this overload and the one-argument one; the
            // four-argument overload overwrites it after this body returns.
            VerticalOptions = LayoutOptions.Center;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomLabel"/> class.
        /// </summary>
        /// <param name="text">Text.</param>
        /// <param name="textColor">Text color.</param>
        /// <param name="fontSize">Font size.</param>
        /// <param name="verticalOptions">Vertical options.</param>
        public CustomLabel(string text, Color textColor, double fontSize, LayoutOptions verticalOptions) : this(text, textColor, fontSize)
        {
            VerticalOptions = verticalOptions;
        }
    }
}
