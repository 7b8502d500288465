using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model.DB;
using Xamarin.Forms;

namespace Wellavio.Shared
{
    /// <summary>
    /// 公共常量与工具。The screen values are set by the platform head at start, in device-independent
    /// units; they stay 0 until then.
    /// </summary>
    public static class CommonConstant
    {
        public static double ScreenWidth { get; set; }

        public static double ScreenHeight { get; set; }

        public static double SafeTopMargin { get; set; }

        public static double SafeBottomMargin { get; set; }

        public static double SafeLeftMargin { get; set; }

        public static double SafeRightMargin { get; set; }

        /// <summary>
        /// True while a page wants the landscape orientation kept.
        /// </summary>
        public static bool LockLandscape { get; set; }

        /// <summary>
        /// Set by the head when the system font scale is enlarged, so labels can use smaller sizes.
        /// </summary>
        public static bool SetFontSize { get; set; }

        /// <summary>
        /// The app version stored before the one-time reset of an old install.
        /// </summary>
        public static double OLD_APP_VER { get; set; }

        /// <summary>
        /// The workbook resource folder with a trailing '/'; a title's Thumb is appended to it.
        /// </summary>
        public static string RESOURCE_PATH_WORKBOOK => DependencyService.Get<IFileHelper>().GetWorkbookResourcePath(string.Empty).TrimEnd('/') + "/";

        public static string URL_USER_AGREEMENT => RestService.ServerUrl + "user_agreement.html";

        public static string URL_PRIVACY_POLICY => RestService.ServerUrl + "privacy_policy.html";

        /// <summary>
        /// 课时名称, indexed by a title's ClassHour (0 and 1).
        /// </summary>
        public static readonly List<KeyValuePair<int, string>> ClassHours = new List<KeyValuePair<int, string>>
        {
            new KeyValuePair<int, string>(0, "课时1"),
            new KeyValuePair<int, string>(1, "课时2"),
        };

        private static readonly Random _random = new Random();

        /// <summary>
        /// A random number from min to max, both included: GetRandomNumber(0, 3) gives 0, 1, 2 or 3.
        /// </summary>
        public static int GetRandomNumber(int min, int max)
        {
            lock (_random)
            {
                return _random.Next(min, max + 1);
            }
        }

        /// <summary>
        /// A new list with the same items in random order.
        /// </summary>
        public static List<T> RandomSort<T>(List<T> list)
        {
            var result = new List<T>(list);
            for (int i = result.Count - 1; i > 0; i--)
            {
                int j = GetRandomNumber(0, i);
                var temp = result[i];
                result[i] = result[j];
                result[j] = temp;
            }
            return result;
        }

        /// <summary>
        /// 名称（用户名、班级名、学校名）：2-15个汉字、字母或数字。
        /// </summary>
        public static bool CheckName(string name)
        {
            return !string.IsNullOrEmpty(name) && Regex.IsMatch(name, @"^[\p{L}\p{Nd}]{2,15}$");
        }

        /// <summary>
        /// 手机号：11位数字，以1开头。
        /// </summary>
        public static bool CheckMobilephone(string phone)
        {
            return !string.IsNullOrEmpty(phone) && Regex.IsMatch(phone, @"^1\d{10}$");
        }

        /// <summary>
        /// 密码：6-20位数字、字母。
        /// </summary>
        public static bool CheckPasswordFormat(string password)
        {
            return !string.IsNullOrEmpty(password) && Regex.IsMatch(password, @"^[A-Za-z0-9]{6,20}$");
        }

        /// <summary>
        /// The course name followed by the unit name, or the course name alone when the unit is not
        /// in the loaded catalogue.
        /// </summary>
        public static string GetCourseUnitFullName(int courseId, int unitId)
        {
            var course = HomeworkCourse.GetCourse(courseId);
            var unit = HomeworkCourse.UnitList.FirstOrDefault(x => x.Id == unitId);
            return unit == null ? course.CourseName : course.CourseName + " " + unit.UnitName;
        }

        /// <summary>
        /// Decodes the server's Base64 (UTF-8) text; text that is not Base64 is returned unchanged.
        /// </summary>
        public static string DecodeBase64(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(text));
            }
            catch (FormatException)
            {
                return text;
            }
        }

        /// <summary>
        /// A word or sentence as formatted text for a label.
        /// </summary>
        public static FormattedString UpdateWordText(this string text)
        {
            var formatted = new FormattedString();
            formatted.Spans.Add(new Span { Text = text ?? string.Empty });
            return formatted;
        }

        /// <summary>
        /// The price unit for a goods item valid for the given number of days, e.g. 365 gives
        /// "元/年" and 30 gives "元/月".
        /// </summary>
        public static string GetSaleUnits(int validTime)
        {
            if (validTime <= 0)
            {
                return "元";
            }
            if (validTime % 365 == 0)
            {
                return validTime == 365 ? "元/年" : string.Format("元/{0}年", validTime / 365);
            }
            if (validTime == 30 || validTime == 31)
            {
                return "元/月";
            }
            return string.Format("元/{0}天", validTime);
        }

        /// <summary>
        /// The platform letter the server uses: "A" for Android, "I" for iOS.
        /// </summary>
        public static string GetRuntimePlatformCode()
        {
            return Device.RuntimePlatform == Device.iOS ? "I" : "A";
        }

        /// <summary>
        /// The help page for a screen, as the single address a popup web page takes.
        /// </summary>
        public static string[] GetHelpUrl(string name)
        {
            return new[] { RestService.ServerUrl + "help/" + name + ".html" };
        }
    }
}
