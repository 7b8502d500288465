/*
 * Bridges a view event to an ICommand. On attach it copies the view's binding context and keeps it
 * in step, then finds the named event by reflection and subscribes a delegate built from OnEvent.
 * Changing EventName unsubscribes and subscribes again, and detaching removes the handler. When
 * the event fires, the handler picks a parameter and runs the command only if CanExecute allows
 * it.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace Wellavio.Shared.Service
{
    /// <summary>
    /// Runs Command when the view raises the event named EventName. The command gets
    /// CommandParameter, or the event's arguments when none is set. Bindings on the behavior see
    /// the view's binding context.
    /// </summary>
    public class EventToCommandBehavior : Behavior<View>
    {
        /// <summary>
        /// Setting EventName before the behavior is attached does nothing yet, because Subscribe
        /// returns while _view is null; OnAttachedTo subscribes later.
        /// </summary>
        public static readonly BindableProperty EventNameProperty =
            BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), null,
                propertyChanged: (b, o, n) => ((EventToCommandBehavior)b).Subscribe());

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

        /// <summary>
        /// The event and the delegate are kept so that Unsubscribe can remove exactly the handler
        /// that was added.
        /// </summary>
        View _view;
        EventInfo _event;
        Delegate _handler;

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            _view = bindable;
            // Behaviors do not inherit the view's binding context, so it is copied here to let
            // Command and CommandParameter bind to the view's data.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += View_BindingContextChanged;
            Subscribe();
        }

        protected override void OnDetachingFrom(View bindable)
        {
            // Unsubscribe runs before _view is cleared, because it needs the view to remove the
            // handler.
            Unsubscribe();
            bindable.BindingContextChanged -= View_BindingContextChanged;
            _view = null;
            base.OnDetachingFrom(bindable);
        }

        void View_BindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = _view.BindingContext;
        }

        void Subscribe()
        {
            Unsubscribe();
            if (_view == null || string.IsNullOrEmpty(EventName))
                return;
            // A misspelled EventName throws ArgumentException here, either at attach time or when
            // the name is set on an attached behavior.
            _event = _view.GetType().GetRuntimeEvent(EventName)
                ?? throw new ArgumentException($"{_view.GetType().Name} has no event {EventName}");
            var method = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent));
            // OnEvent takes (object, object), so by delegate contravariance it can bind to any
            // handler type whose parameters are reference types, e.g.
            // EventHandler<TextChangedEventArgs>.
            _handler = method.CreateDelegate(_event.EventHandlerType, this);
            _event.AddEventHandler(_view, _handler);
        }

        void Unsubscribe()
        {
            if (_event != null && _view != null)
                _event.RemoveEventHandler(_view, _handler);
            _event = null;
            _handler = null;
        }

        void OnEvent(object sender, object eventArgs)
        {
            // A null CommandParameter falls back to the event arguments, so a parameter that binds
            // to null still passes the args.
            var parameter = CommandParameter ?? eventArgs;
            if (Command != null && Command.CanExecute(parameter))
                Command.Execute(parameter);
        }
    }
}
