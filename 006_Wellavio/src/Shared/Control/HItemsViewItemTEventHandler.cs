/*
 * Declares the handler shape for events that pass a sender together with an HItemsViewEventArgs.
 */
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    public delegate void HItemsViewItemTEventHandler(object sender, HItemsViewEventArgs e);
}
