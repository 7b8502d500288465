using System.Collections.Generic;
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    /// <summary>
    /// One item of a ConnectionGridLayout column: a text or a picture. Position is its (grid
    /// column, grid row); ConnectTo holds the positions of the items it is linked to.
    /// </summary>
    public class ConnectionGridItem
    {
        public string Content { get; set; }

        public bool IsText { get; set; } = true;

        /// <summary>
        /// For a picture: Content is a file path rather than an embedded resource name.
        /// </summary>
        public bool IsFromResouce { get; set; }

        /// <summary>
        /// The template code when the item needs one (e.g. "L7-3-2").
        /// </summary>
        public string Temp { get; set; }

        public Point Position { get; set; }

        public View View { get; set; }

        public List<Point> ConnectTo { get; } = new List<Point>();

        public void Select()
        {
            if (View != null)
                View.BackgroundColor = Color.LightSkyBlue;
        }

        public void UnSelect()
        {
            if (View != null)
                View.BackgroundColor = Color.Transparent;
        }
    }
}
