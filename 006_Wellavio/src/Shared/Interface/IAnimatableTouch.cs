using Xamarin.Forms;

namespace Wellavio.Shared.Interface
{
    /// <summary>
    /// 筆觸動畫
    /// </summary>
    public interface IAnimatableTouch
    {
        double ScaleFactor { get; set; }    //縮放比例
        /// <summary>
        /// Begin and cancel take no arguments.
        /// </summary>
        void TouchesBegan();                //按下
        /// <summary>
        /// Only the release passes the touched element.
        /// </summary>
        void TouchesEnded(Element sender);  //放開
        void TouchesCancelled();            //取消
    }
}
