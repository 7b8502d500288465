/*
 * Bridges the shared WheelView control to a native wheel picker. OnElementChanged creates the
 * native view once, copies every element property onto it and registers the renderer as its
 * item-selected listener. Later property changes are routed one by one to the matching Set method,
 * and each native selection is passed back to the element as a position through RaiseOnSeleted.
 * Sizes given in Forms units are multiplied by the display density before they reach the native
 * control.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Java.Lang;
using Wellavio.Shared.Control;
using Wellavio.Shared.Droid.Renderers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(WheelView), typeof(Wellavio.Shared.Droid.Renderers.WheelViewRender))]
namespace Wellavio.Shared.Droid.Renderers
{
    /// <summary>
    /// The renderer is also the native selection listener, so the listener is registered with a new
    /// element and cleared when no element remains.
    /// </summary>
    public class WheelViewRender : ViewRenderer<WheelView, Com.Wellavio.Control.Wheelview.WheelView>, Com.Wellavio.Control.Wheelview.WheelView.IOnItemSelectedListener
    {
        public WheelViewRender(Context context) : base(context) { }

        /// <summary>
        /// position is an index into the list built by SetItems, which keeps ItemsSource order.
        /// </summary>
        public void OnItemSelected(Com.Wellavio.Control.Wheelview.WheelView view, Java.Lang.Object data, int position)
        {
            Element.RaiseOnSeleted(position);
        }


        protected override void OnElementChanged(ElementChangedEventArgs<WheelView> e)
        {
            base.OnElementChanged(e);

            if (Control == null)
            {
                SetNativeControl(new Com.Wellavio.Control.Wheelview.WheelView(Context));
            }

            if (e.NewElement != null)
            {
                // SetItems runs before SetSelectedIndex, so the position is applied against the
                // list just assigned.
                SetItemSpace();
                SetVisibleItemsCount();
                SetSelectedColor();
                SetUnselectedColor();
                SetFontSize();
                SetCurved();
                SetItems();
                SetSelectedIndex();
                SetShowIndicator();
                SetVisible();

                Control.SetOnItemSelectedListener(this);
            }
            else
            {

                // With no new element, the listener is removed and the native wheel stops calling
                // back into this renderer.
                Control.SetOnItemSelectedListener(null);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Each property name maps to the one Set method that reads it. Properties not listed
            // here are pushed to the native wheel only when a new element is set.
            if (e.PropertyName == WheelView.ItemsSourceProperty.PropertyName)
            {
                SetItems();
            }
            else if (e.PropertyName == WheelView.SelectedColorProperty.PropertyName)
            {
                SetSelectedColor();
            }
            else if (e.PropertyName == WheelView.UnSelectedColorProperty.PropertyName)
            {
                SetUnselectedColor();
            }
            else if (e.PropertyName == WheelView.FontSizeProperty.PropertyName)
            {
                SetFontSize();
            }
            else if (e.PropertyName == WheelView.SelectedIndexProperty.PropertyName)
            {
                SetSelectedIndex();

            }
            else if (e.PropertyName == Xamarin.Forms.VisualElement.IsVisibleProperty.PropertyName)
            {

                SetVisible();
            }
            else if (e.PropertyName == WheelView.ItemHeightProperty.PropertyName)
            {

                SetItemSpace();
            }
            else if (e.PropertyName == WheelView.VisibleItemsCountProperty.PropertyName)
            {

                SetVisibleItemsCount();
            }
            else if (e.PropertyName == WheelView.IsCurvedProperty.PropertyName)
            {

                SetCurved();
            }
            else if (e.PropertyName == WheelView.ShowIndicatorProperty.PropertyName)
            {

                SetShowIndicator();
            }
        }

        void SetItems()
        {
            // A null source yields a list with a single empty string rather than an empty list, so
            // the native wheel always has one item.
            if (Element.ItemsSource == null)
            {
                List<string> list = new List<string>();
                list.Add(string.Empty);
                Control.Data = list;
            }
            else
            {
                // Each item is shown through its ToString, in source order.
                Control.Data = Element.ItemsSource.Select(x => x.ToString()).ToList();
            }
        }

        void SetSelectedColor()
        {
            Control.SelectedItemTextColor = Element.SelectedColor.ToAndroid().ToArgb();
        }

        void SetFontSize()
        {
            // For example, FontSize 16 on a screen with density 2.75 gives 44 pixels; the int cast
            // truncates any fraction.
            Control.ItemTextSize = (int)(Element.FontSize * Xamarin.Essentials.Platform.CurrentActivity.Resources.DisplayMetrics.Density);
        }

        void SetUnselectedColor()
        {
            Control.ItemTextColor = Element.UnSelectedColor.ToAndroid().ToArgb();
        }

        void SetSelectedIndex()
        {
            Control.SelectedItemPosition = Element.SelectedIndex;
        }

        void SetVisible()
        {
            // A hidden element becomes Invisible rather than Gone, so the native view keeps its
            // layout space.
            Control.Visibility = Element.IsVisible ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible;
        }

        void SetItemSpace()
        {
            // The native spacing is a quarter of ItemHeight converted to pixels: ItemHeight 40 at
            // density 3 gives 10 times 3, or 30 pixels.
            Control.ItemSpace = (int)((Element.ItemHeight / 4d) * Xamarin.Essentials.Platform.CurrentActivity.Resources.DisplayMetrics.Density);
        }

        void SetVisibleItemsCount()
        {
            Control.VisibleItemCount = Element.VisibleItemsCount;
        }

        void SetCurved()
        {
            Control.Curved = Element.IsCurved;
        }

        void SetShowIndicator()
        {
            Control.SetIndicator(Element.ShowIndicator);
        }

    }

}
