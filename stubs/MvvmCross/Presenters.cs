// Stand-in for MvvmCross (not served here): presentation attributes, hints and the attribute-to-action table.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace MvvmCross.Presenters.Attributes
{
    /// <summary>A page may carry it more than once (its split partial files repeat it); the first one counts.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public abstract class MvxBasePresentationAttribute : Attribute
    {
    }
}

namespace MvvmCross.Presenters.Hints
{
    public abstract class MvxPresentationHint
    {
    }

    public class MvxPopToRootPresentationHint : MvxPresentationHint
    {
        public MvxPopToRootPresentationHint(bool animated = true)
        {
            Animated = animated;
        }

        public bool Animated { get; }
    }

    /// <summary>Selects the page (a tab) that shows the given view model type.</summary>
    public class MvxPagePresentationHint : MvxPresentationHint
    {
        public MvxPagePresentationHint(Type viewModel)
        {
            ViewModel = viewModel;
        }

        public Type ViewModel { get; }
    }
}

namespace MvvmCross.Presenters
{
    /// <summary>How pages carrying one attribute type are shown and closed.</summary>
    public class MvxPresentationAttributeAction
    {
        public Func<Type, MvxBasePresentationAttribute, MvxViewModelRequest, Task<bool>> ShowAction { get; set; }
        public Func<IMvxViewModel, MvxBasePresentationAttribute, Task<bool>> CloseAction { get; set; }
    }

    public static class MvxPresentationAttributeDictionaryExtensions
    {
        public static void Register<TMvxPresentationAttribute>(
            this IDictionary<Type, MvxPresentationAttributeAction> attributeTypesToActionsDictionary,
            Func<Type, TMvxPresentationAttribute, MvxViewModelRequest, Task<bool>> showAction,
            Func<IMvxViewModel, TMvxPresentationAttribute, Task<bool>> closeAction)
            where TMvxPresentationAttribute : MvxBasePresentationAttribute
        {
            attributeTypesToActionsDictionary[typeof(TMvxPresentationAttribute)] = new MvxPresentationAttributeAction
            {
                ShowAction = (view, attribute, request) => showAction(view, (TMvxPresentationAttribute)attribute, request),
                CloseAction = (viewModel, attribute) => closeAction(viewModel, (TMvxPresentationAttribute)attribute)
            };
        }
    }
}
