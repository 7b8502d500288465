/*
 * Plain data holders: a display row for a priced item with its students, and a query body that
 * pairs an item code with a list of member strings.
 */
using System.Collections.Generic;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Wellavio.Shared;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Service;
using Wellavio.Shared.Model;
using Xamarin.Forms;
using Wellavio.Shared.Core;
using MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    public class GoodsItemForDisplay
    {
        public double Price { get; set; }
        public double TotalPrice { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string DisplayPrice { get; set; } = string.Empty;
        /// <summary>
        /// Starts as an empty list rather than null, so callers can add names without a null check.
        /// </summary>
        public List<string> Students { get; set; } = new List<string>();
    }

    /// <summary>
    /// Property names are lower snake case, so Json.NET, which keeps names as written by default,
    /// emits them unchanged as keys.
    /// </summary>
    public class QueryOrderData
    {
        public string item_code { get; set; }
        public List<string> members { get; set; }
    }
}
