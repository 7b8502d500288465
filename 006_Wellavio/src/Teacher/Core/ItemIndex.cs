/*
 * A pair of an index and a sub-index, both set by the constructor; as a struct it is copied on
 * assignment, so editing a copy leaves the original unchanged.
 */
using System;
using Newtonsoft.Json;
using Xamarin.Forms;
using SkiaSharp;
using Wellavio.Teacher.Core;
using Wellavio.Shared.Model.DB;
using System.Net.Http;
using Wellavio.Shared;
using Newtonsoft.Json.Linq;
using Wellavio.Shared.Model;
using Plugin.Toast;
using SkiaSharp.Views.Forms;

namespace Wellavio.Teacher.Core
{
    public struct ItemIndex
    {
        public int Index { get; set; }
        public int SubIndex { get; set; }
        public ItemIndex(int index, int subIndex)
        {
            Index = index;
            SubIndex = subIndex;
        }
    }
}
