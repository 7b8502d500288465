using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Wellavio.Shared.Core
{
    public static class FluentExtensions
    {
        /// <summary>
        /// Runs action on the object and returns it, so a view can be set up inside an expression.
        /// </summary>
        public static T Apply<T>(this T target, Action<T> action)
        {
            action(target);
            return target;
        }

        /// <summary>
        /// Places the view in a grid row, inside an expression.
        /// </summary>
        public static T Row<T>(this T view, int row) where T : BindableObject
        {
            Grid.SetRow(view, row);
            return view;
        }

        /// <summary>
        /// Places the view in a grid column, inside an expression.
        /// </summary>
        public static T Column<T>(this T view, int column) where T : BindableObject
        {
            Grid.SetColumn(view, column);
            return view;
        }

        /// <summary>
        /// Centres the view vertically, inside an expression.
        /// </summary>
        public static T CenterVertical<T>(this T view) where T : View
        {
            view.VerticalOptions = LayoutOptions.Center;
            return view;
        }

        /// <summary>
        /// Puts the view at the start of its row, inside an expression.
        /// </summary>
        public static T Start<T>(this T view) where T : View
        {
            view.HorizontalOptions = LayoutOptions.Start;
            return view;
        }

        /// <summary>
        /// Puts the view at the end of its row, inside an expression.
        /// </summary>
        public static T End<T>(this T view) where T : View
        {
            view.HorizontalOptions = LayoutOptions.End;
            return view;
        }

        public static void ForEach<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, Action<KeyValuePair<TKey, TValue>> action)
        {
            foreach (var pair in dictionary)
            {
                action(pair);
            }
        }
    }
}
