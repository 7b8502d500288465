// Stand-in for Xamarin.Forms.Platform.Android (not served here): effects attach to shown elements as on a platform, each element with plain native views.
using System.Runtime.CompilerServices;
using Android.Views;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// What a renderer gives an element for its effects: a native container (a plain view group sized to the
    /// element) and, for a view that is not a layout, a native control inside it. Attaching sets the element's
    /// effect control provider, so Forms resolves its effects (ExportEffect) and sends OnAttached.
    /// </summary>
    public static class ElementViews
    {
        sealed class Native : IEffectControlProvider
        {
            public ViewGroup Container;
            public AView Control;

            public void RegisterEffect(Effect effect)
            {
                if (effect is PlatformEffect platformEffect)
                {
                    platformEffect.SetContainer(Container);
                    platformEffect.SetControl(Control);
                }
            }
        }

        static readonly ConditionalWeakTable<Element, Native> natives = new ConditionalWeakTable<Element, Native>();

        /// <summary>Host: gives the element and its logical descendants their native views and attaches their effects (once each).</summary>
        public static void Attach(Element element)
        {
            if (!natives.TryGetValue(element, out _))
            {
                var context = Forms.Context;
                var native = new Native { Container = new ViewGroup(context) };
                if (element is View && !(element is Layout))
                {
                    native.Control = new AView(context);
                    native.Container.AddView(native.Control);
                }
                natives.Add(element, native);
                if (element is VisualElement visual)
                {
                    Size(visual, native);
                    visual.SizeChanged += (sender, e) => Size(visual, native);
                }
                ((IElementController)element).EffectControlProvider = native;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Attach(child);
        }

        /// <summary>Host: the element's native view that listens for touches (its control, else its container), or null.</summary>
        public static AView TouchView(Element element)
        {
            if (!natives.TryGetValue(element, out var native))
                return null;
            if (native.Control != null && native.Control.HasTouchListeners)
                return native.Control;
            return native.Container.HasTouchListeners ? native.Container : null;
        }

        static void Size(VisualElement element, Native native)
        {
            var density = Device.Info?.ScalingFactor ?? 1;
            int width = (int)(System.Math.Max(0, element.Width) * density), height = (int)(System.Math.Max(0, element.Height) * density);
            native.Container.Layout(0, 0, width, height);
            native.Control?.Layout(0, 0, width, height);
        }
    }
}
