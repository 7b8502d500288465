using Wellavio.Shared;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public static class WellavioFontModify
    {
        /// <summary>
        /// A label style whose font is smaller when the system font scale is enlarged
        /// (CommonConstant.SetFontSize), so the text still fits; an explicit FontSize wins.
        /// </summary>
        public static Style LabelFontModify => new Style(typeof(Label))
        {
            Setters =
            {
                new Setter { Property = Label.FontSizeProperty, Value = CommonConstant.SetFontSize ? 12d : 14d },
            },
        };
    }
}
