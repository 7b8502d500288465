/*
 * ResourceUpdateChecker decides whether the ebook or workbook resources of some units need
 * downloading again. Each method runs on a background task and returns false without internet
 * access or when the request fails. Otherwise it asks the server for per-unit versions, scoped
 * either by course or by a list of unit ids. It then compares those versions with the rows stored
 * in the local database. The result is true when a local row is older or when the server lists a
 * unit the database lacks.
 */
using Newtonsoft.Json;
using Wellavio.Shared.Model.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Wellavio.Shared.Service
{
    public  class ResourceUpdateChecker
    {
        /// <summary>
        /// 检查电子书资源是否有更新
        /// </summary>
        /// <returns></returns>
        public static Task<bool> NeedUpdateEbook(List<int> units,int course=0)
        {
            return Task.Run(() =>
            {
                if(Connectivity.NetworkAccess!=NetworkAccess.Internet)
                {
                    return false;
                }

                // The sample anonymous object only fixes the element type. Repeat, ToList and
                // Clear produce an empty, correctly typed list for DeserializeAnonymousType to
                // fill.
                var t = new { unit_id = 0, version = 0 };
                var updateList = Enumerable.Repeat(t, 1).ToList();
                updateList.Clear();
                Dictionary<string, string> param = new Dictionary<string, string>();
                // A positive course takes precedence. In that case the units argument is ignored
                // both here and in the database query.
                if (course > 0)
                {
                    param["cid"] = course.ToString();
                }
                else
                {
                    param["uid"] = string.Join(",", units);
                }
                // Blocking on Result is done inside Task.Run, so the calling thread is not held.
                var r = RestService.SendRequest(param, "homework", "ebook_res_ver").Result;
                if (r.Code != RequestResultCode.Success)
                {
                    return false;
                }
                updateList = JsonConvert.DeserializeAnonymousType(r.Data.ToString(), updateList);
                List<HomeworkEBook> bookList = null;
                if (course > 0)
                {
                    bookList = DbHelper.DB.GetTableDataList<HomeworkEBook>(x=>x.CourseId==course).GetAwaiter().GetResult();
                }
                else
                {
                    bookList = DbHelper.DB.GetTableDataList<HomeworkEBook>(x=> units.Contains(x.UnitId)).GetAwaiter().GetResult();
                }
                // For example, the server lists unit 5 at version 3. A local row for unit 5 at
                // version 2 gives true, while one at version 3 gives false here.
                bool s = bookList.Any(x => updateList.Any(y => y.unit_id == x.UnitId && y.version > x.Version));
                if(!s)
                {
                    // A unit the server knows but the database lacks also counts as needing an
                    // update. For example, server units {5, 6} against local units {5} leaves 6,
                    // so the result is true.
                    var ids1 = updateList.Select(x=>x.unit_id);
                    var ids2 = bookList.Select(x => x.UnitId);
                    var r1 = ids1.Except(ids2);
                    s = r1 != null && r1.Count() > 0;
                }
                return s;
            });
        }


        /// <summary>
        /// 检查练习册资源是否有更新
        /// </summary>
        /// <returns></returns>
        public static Task<bool> NeedkUpdateWorkbook(List<int> units, int course = 0)
        {
            // This works the same way as NeedUpdateEbook, but against the workbook resource
            // versions and the HomeworkWorkbookResource table.
            return Task.Run(() =>
            {
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    return false;
                }

                var t = new { unit_id = 0, file_ver = 0, title_ver = 0 };
                var updateList = Enumerable.Repeat(t, 1).ToList();
                updateList.Clear();
                Dictionary<string, string> param = new Dictionary<string, string>();
                if (course > 0)
                {
                    param["cid"] = course.ToString();
                }
                else
                {
                    param["uid"] = string.Join(",", units);
                }
                var r = RestService.SendRequest(param, "homework", "workbook_res_ver").Result;
                if (r.Code != RequestResultCode.Success)
                {
                    return false;
                }
                updateList = JsonConvert.DeserializeAnonymousType(r.Data.ToString(), updateList);
                List<HomeworkWorkbookResource> bookList = null;
                if (course > 0)
                {
                    bookList = DbHelper.DB.GetTableDataList<HomeworkWorkbookResource>(x => x.CourseId == course).GetAwaiter().GetResult();
                }
                else
                {
                    bookList = DbHelper.DB.GetTableDataList<HomeworkWorkbookResource>(x => units.Contains(x.UnitId)).GetAwaiter().GetResult();
                }
                // A unit needs an update when either its file version or its title version on the
                // server is newer than the stored one.
                bool s = bookList.Any(x => updateList.Any(y => y.unit_id == x.UnitId && (y.file_ver > x.FileVersion || y.title_ver > x.TitleVersion)));
                if (!s)
                {
                    var ids1 = updateList.Select(x => x.unit_id);
                    var ids2 = bookList.Select(x => x.UnitId);
                    var r1 = ids1.Except(ids2);
                    s = r1 != null && r1.Count() > 0;
                }
                return s;
            });
        }

    }
}
