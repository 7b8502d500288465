using System;
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    /// <summary>
    /// The line drawn between two linked items of a ConnectionGridLayout.
    /// </summary>
    public class ConnectionGridLine : BoxView
    {
        public ConnectionGridLine(ConnectionGridItem from, ConnectionGridItem to)
        {
            From = from;
            To = to;
        }

        public ConnectionGridItem From { get; }

        public ConnectionGridItem To { get; }

        /// <summary>
        /// Length on screen of a line between two item positions (grid column, grid row) of
        /// neighbouring columns: across one gap, and down or up one item row per two grid rows.
        /// </summary>
        public static double GetConnectionLineLength(Point from, Point to)
        {
            var dx = ConnectionGridLayout.connectionLineWidth;
            var dy = (to.Y - from.Y) / 2 * (ConnectionGridLayout.eachLineHeight + ConnectionGridLayout.eachBlank);
            return Math.Sqrt(dx * dx + dy * dy);
        }
    }
}
