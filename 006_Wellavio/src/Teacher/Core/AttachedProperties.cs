/*
 * Declares two XAML-attachable bindable properties: a menu item list and a tap command. Any view
 * can carry them, and other code reads them through the static Get/Set pairs. Both default to
 * null.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class AttachedProperties
    {
        /// <summary>
        /// XAML resolves an attached property through the registered name "ItemMenuList" together
        /// with the static GetItemMenuList/SetItemMenuList methods. Renaming one of them without
        /// the others breaks the binding.
        /// </summary>
        public static readonly BindableProperty ItemMenuListProperty = BindableProperty.CreateAttached("ItemMenuList", typeof(IList<MenuItem>), typeof(AttachedProperties), null);

        public static IList<MenuItem> GetItemMenuList(BindableObject view)
        {
            // Returns null when no list has been attached.
            return (IList<MenuItem>)view.GetValue(ItemMenuListProperty);
        }

        public static void SetItemMenuList(BindableObject view, IList<MenuItem> value)
        {
            view.SetValue(ItemMenuListProperty, value);
        }

        public static readonly BindableProperty ClassInfoTapCommandProperty = BindableProperty.CreateAttached("ClassInfoTapCommand", typeof(ICommand), typeof(AttachedProperties), null);

        public static ICommand GetClassInfoTapCommand(BindableObject view)
        {
            // Returns null when no command has been attached, so a caller must check before it
            // calls Execute.
            return (ICommand)view.GetValue(ClassInfoTapCommandProperty);
        }

        public static void SetClassInfoTapCommand(BindableObject view, ICommand value)
        {
            view.SetValue(ClassInfoTapCommandProperty, value);
        }
    }
}
