using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Model;
using Wellavio.Teacher.Core.Models;

namespace Wellavio.Teacher.Core
{
    public static class NavigationHelper
    {
        /// <summary>
        /// The class a notification opens, handed to the page it opens, which takes it once.
        /// </summary>
        public static WeakReference<object> NotifyTempData { get; set; }

        /// <summary>
        /// Opens the page a tapped system notification is about. The super homework notices carry
        /// a class id and open that class's homework status; the others only bring the app to the
        /// front. Nothing is opened while nobody is signed in.
        /// </summary>
        public static async void NavigateFromSystemNotify(ImMessageSubType type, string data)
        {
            if (LoginInfo.Current == null || string.IsNullOrEmpty(data))
            {
                return;
            }
            switch (type)
            {
                case ImMessageSubType.ToSendSuperHomework:
                case ImMessageSubType.SendSuperHomeworkComplete:
                    var result = await RestService.SendRequest(null, "teacher", "class_list");
                    if (result.Code != RequestResultCode.Success || string.IsNullOrEmpty(result.Data.ToString()))
                    {
                        return;
                    }
                    var detail = JsonConvert.DeserializeObject<List<SuperClassDetail>>(result.Data.ToString())
                        ?.FirstOrDefault(x => x.Id.ToString() == data);
                    if (detail == null)
                    {
                        return;
                    }
                    NotifyTempData = new WeakReference<object>(detail);
                    await Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate("mvx://SuperCheckHomeworkStatus?id=" + Uri.EscapeDataString(data));
                    // Kept alive until the page has taken it.
                    GC.KeepAlive(detail);
                    break;
            }
        }
    }
}
