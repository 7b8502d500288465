using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// A span that carries a number about its text; -1 marks the whole word rather than a scored
    /// part of it.
    /// </summary>
    public class CustomSpan : Span
    {
        public int AttachData { get; set; }
    }
}
