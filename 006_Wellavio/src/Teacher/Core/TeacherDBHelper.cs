/*
 * Extends the shared database helper with the teacher app's tables and queries. Table creation and
 * version upgrade run the base logic first, then add teacher tables or seed download records. The
 * workbook update check compares local versions with the server's, and the delete method clears a
 * unit's workbook rows, child tables first. The query methods return SQLite tasks that callers
 * await, while the maintenance methods block on .Result or .Wait().
 */
using System;
using SQLite;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using Wellavio.Shared;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Model;
using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    public class TeacherDbHelper : DbHelper
    {
        public TeacherDbHelper() : base(DbFile)
        {
        }

        /// <summary>
        /// Runs the shared table creation first, then creates the teacher tables and blocks on
        /// .Result until done; the returned result covers only this second call.
        /// </summary>
        protected override CreateTablesResult CreateDb()
        {
            base.CreateDb();
            return database.CreateTablesAsync(CreateFlags.None, typeof(StudentTalkieHomeworkRecord), typeof(PreviewResource), typeof(PreviewMission), typeof(PreviewMissionResource), typeof(PreviewMissionResourceExt)).Result;
        }

        /// <summary>
        /// After the shared upgrade, marks every course that has preview resources as an openable
        /// preview download. For PreviewResource rows with CourseId 3, 3 and 5, two records are
        /// built, one for course 3 and one for course 5.
        /// </summary>
        protected override void UpdateAppVersion()
        {
            base.UpdateAppVersion();
            List<DownloadBookResource> values = new List<DownloadBookResource>();

            // Preview Book
            var values1 = database.Table<PreviewResource>().ToListAsync().Result;
            if (values1 != null)
                values.AddRange(values1.Select(x => x.CourseId).Distinct().Select(x => new DownloadBookResource { CourseId = x, CurrentState = BookState.CanOpen, ResourceType = ResourceType.Preview, }));

            // Skips the insert when there is nothing to add; InsertAllAsync with true runs the
            // inserts in one transaction.
            if (values.Count > 0)
                _ = database.InsertAllAsync(values, true).Result;
        }

        #region Update Resources

        /// <summary>
        /// Returns None when the unit has no local workbook resource, the request fails or the
        /// server sends no record; otherwise it compares the first server record's versions with
        /// the local ones. Local FileVersion 2 and TitleVersion 1 against server 3 and 2 give File
        /// | Title.
        /// </summary>
        public async Task<UpdateType> NeedWorkbookUnitUpdate(int unitNo)
        {
            UpdateType updateType = UpdateType.None;
            HomeworkWorkbookResource localResource = await GetOneFromPk<HomeworkWorkbookResource>(unitNo);
            if (localResource == null)
                return updateType;
            var requestResult = await RestService.SendRequest(new Dictionary<string, string>() { { "uid", unitNo.ToString() } }, "homework", "workbook_res_ver", false);
            if (requestResult.Code != RequestResultCode.Success)
                return updateType;

            List<HomeworkWorkbookResource> datas = new List<HomeworkWorkbookResource>();
            // The empty list only supplies the target type for deserializing.
            var value = JsonConvert.DeserializeAnonymousType(requestResult.Data.ToString(), datas);
            if (value == null || value.Count == 0)
                return updateType;
            if (localResource.FileVersion < value[0].FileVersion)
                updateType = UpdateType.File;
            if (localResource.TitleVersion < value[0].TitleVersion)
                updateType |= UpdateType.Title;
            return updateType;
        }

        // 获取指定课时数据，默认 -1 为全部课时
        public Task<List<HomeworkWorkbookTitle>> GetTitleListFromUnit(int unitID, int classHour = -1)
        {
            // Any negative classHour, not only -1, selects every class hour of the unit.
            if (classHour >= 0)
                return database.QueryAsync<HomeworkWorkbookTitle>("SELECT * FROM [HomeworkWorkbookTitle] WHERE UnitId = ? AND ClassHour=? ORDER BY UnitId, [Order]", unitID, classHour);
            else
                return database.QueryAsync<HomeworkWorkbookTitle>("SELECT * FROM [HomeworkWorkbookTitle] WHERE UnitId = ? ORDER BY UnitId, [Order]", unitID);
        }

        /// <summary>
        /// Joins the ids into a comma list inside IN, so [4, 7] becomes IN( 4,7 ); rows come
        /// ordered by Id, then Order.
        /// </summary>
        public Task<List<HomeworkWorkbookSubTitle>> GetSubTitleListFromTitleIds(List<int> ids)
        {
            return database.QueryAsync<HomeworkWorkbookSubTitle>($"SELECT * FROM [HomeworkWorkbookSubTitle] WHERE TitleId IN( {string.Join(",", ids)} ) ORDER BY Id, [Order]");
        }

        public Task<List<HomeworkWorkbookSubTitle>> GetSubTitleListFromSubTitleIds(List<int> ids)
        {
            return database.QueryAsync<HomeworkWorkbookSubTitle>($"SELECT * FROM [HomeworkWorkbookSubTitle] WHERE Id IN( {string.Join(",", ids)} ) ORDER BY Id, [Order]");
        }

        public Task<List<HomeworkWorkbookTitle>> GetTitleListFromIds(List<int> ids)
        {
            return database.QueryAsync<HomeworkWorkbookTitle>($"SELECT * FROM [HomeworkWorkbookTitle] WHERE Id IN( {string.Join(",", ids)} ) ORDER BY UnitId, [Order]");
        }

        public Task<List<HomeworkWorkbookSubTitle>> GetSubTitleList(int titleId)
        {
            return database.QueryAsync<HomeworkWorkbookSubTitle>("SELECT * FROM [HomeworkWorkbookSubTitle] WHERE TitleId = ? ORDER BY Id, [Order]", titleId);
        }

        public Task<List<HomeworkWord>> GetWord(int wordId)
        {
            return database.QueryAsync<HomeworkWord>("SELECT * FROM [HomeworkWord] WHERE Id = ? ORDER BY Id, [Order]", wordId);
        }

        /// <summary>
        /// Subtitles are deleted per title before the titles themselves, since they are found only
        /// through the unit's titles and could not be reached once those rows are gone.
        /// </summary>
        public void DeleteUnitWorkbookResource(int unitId)
        {
            
            foreach (var item in GetTitleListFromUnit(unitId).Result)
            {
                database.ExecuteAsync("DELETE FROM [HomeworkWorkbookSubTitle] WHERE TitleId = ?", item.Id).Wait();
            }
            // The remaining deletes run in order and finish before this method returns.
            database.ExecuteAsync("DELETE FROM [HomeworkWorkbookTitle] WHERE UnitId = ?", unitId).Wait();
            database.ExecuteAsync("DELETE FROM [HomeworkWord] WHERE UnitId = ?", unitId).Wait();
            database.ExecuteAsync("DELETE FROM [HomeworkWorkbookResource] WHERE UnitId = ?", unitId).Wait();
        }

        #endregion

        /// <summary>
        /// Returns to its caller before the request finishes; on a non-success code the local
        /// course data is left as it was.
        /// </summary>
        public async void UpdateGrantedCourseForCurrentUser(string userId)
        {
            var data = await RestService.SendRequest(null, "teacher", "granted_course", false);
            if (data.Code == RequestResultCode.Success)
            {
                // An empty payload hands null to InsertOrUpdateUserCourse instead of parsing a
                // list.
                if (string.IsNullOrEmpty(data.Data.ToString()))
                {
                    InsertOrUpdateUserCourse(null, userId);
                }
                // 将教师获得的课本数据更新到本地
                else
                {
                    var values = JsonConvert.DeserializeObject<List<UserCourse>>(data.Data.ToString());
                    InsertOrUpdateUserCourse(values, userId);
                }

            }
        }
        /// <summary>
        /// Returns one submission's clips in OrderNum order.
        /// </summary>
        public Task<List<StudentTalkieHomeworkRecord>> GetStudentTalkieRecordList(string sid)
        {
            return database.QueryAsync<StudentTalkieHomeworkRecord>("SELECT * FROM [StudentTalkieHomeworkRecord] WHERE SubmitId = ? ORDER BY OrderNum", sid);
        }


        public Task<List<PreviewMission>> GetPreviewMission(int unitid)
        {
            return database.QueryAsync<PreviewMission>("SELECT * FROM [PreviewMission] WHERE UnitId = ? ORDER BY OrderNum", unitid);
        }


        public Task<List<PreviewMissionResource>> GetUnitTaskResource(int unitid)
        {
            return database.QueryAsync<PreviewMissionResource>("SELECT * FROM [PreviewMissionResource] WHERE UnitId = ?", unitid);
        }
        /// <summary>
        /// The id is a PreviewMissionResource Id, matched against ResourceId.
        /// </summary>
        public Task<List<PreviewMissionResourceExt>> GetUnitTaskResourceExt(int id)
        {
            return database.QueryAsync<PreviewMissionResourceExt>("SELECT * FROM [PreviewMissionResourceExt] WHERE ResourceId = ?", id);
        }

        public Task<List<PreviewMissionResource>> GetUnitTaskResourceForMissionId(int missionId)
        {
            return database.QueryAsync<PreviewMissionResource>("SELECT * FROM [PreviewMissionResource] WHERE MissionId = ?", missionId);
        }

        /// <summary>
        /// Same as the unit overload but keeps only rows of the given Type.
        /// </summary>
        public Task<List<PreviewMissionResource>> GetUnitTaskResource(int unitid, int type)
        {
            return database.QueryAsync<PreviewMissionResource>("SELECT * FROM [PreviewMissionResource] WHERE  UnitId = ? AND Type = ?", unitid, type);
        }

        /// <summary>
        /// Unlike GetWord, results are ordered only by Order.
        /// </summary>
        public Task<List<HomeworkWord>> GetWordFromIds(List<int> wordIds)
        {
            return database.QueryAsync<HomeworkWord>($"SELECT * FROM [HomeworkWord] WHERE Id IN( {string.Join(",", wordIds)} ) ORDER BY [Order]");
        }
    }
}
