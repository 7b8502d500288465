/*
 * Plain holder of a point, an untyped object, a result string and an integer selection flag.
 */
namespace Wellavio.Teacher.Core
{
    public class CircleWordInfo
    {
        public double X { get; set; }
        public double Y { get; set; }
        public object MyObject { get; set; }
        public string Result { get; set; }
        public int IsSelected { get; set; }
    }
}
