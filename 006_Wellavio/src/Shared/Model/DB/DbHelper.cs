using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using SQLite;
using Wellavio.Teacher.Core;
using Xamarin.Essentials;

namespace Wellavio.Shared.Model.DB
{
    /// <summary>
    /// 本地数据库: SQLite (sqlite-net) in the app data folder, with the shared tables. DB is the one
    /// instance, a TeacherDbHelper, which adds the teacher tables.
    /// Methods returning void finish before they return, so a delete followed by an insert runs in
    /// that order; the others return the running query.
    /// </summary>
    public class DbHelper
    {
        public const string DbFile = "wellavio.db3";
        private const string AppVersionKey = "app_version";

        private static readonly object _lock = new object();
        private static DbHelper _db;

        protected readonly SQLiteAsyncConnection database;
        private readonly string _path;

        /// <summary>
        /// Made on first use, and again when the app data folder has changed since.
        /// </summary>
        public static DbHelper DB
        {
            get
            {
                lock (_lock)
                {
                    if (_db == null || _db._path != Path.Combine(FileSystem.AppDataDirectory, DbFile))
                    {
                        _db = new TeacherDbHelper();
                    }
                    return _db;
                }
            }
        }

        /// <summary>
        /// Opens (or creates) the file, creates the missing tables, and runs UpdateAppVersion once
        /// after each change of the app version.
        /// </summary>
        public DbHelper(string dbFile)
        {
            var folder = FileSystem.AppDataDirectory;
            Directory.CreateDirectory(folder);
            _path = Path.Combine(folder, dbFile);
            database = new SQLiteAsyncConnection(_path);
            CreateDb();
            CheckAppVersion();
        }

        protected virtual CreateTablesResult CreateDb()
        {
            return database.CreateTablesAsync(CreateFlags.None,
                typeof(HomeworkCourse), typeof(HomeworkUnit), typeof(UserCourse),
                typeof(HomeworkCD), typeof(HomeworkEBook), typeof(HomeworkWord),
                typeof(HomeworkWorkbookResource), typeof(HomeworkStatebookResource),
                typeof(HomeworkWorkbookTitle), typeof(HomeworkWorkbookSubTitle),
                typeof(HomeworkIntensifyTitle), typeof(HomeworkIntensifySubtitle),
                typeof(CourseBookResource), typeof(DownloadBookResource),
                typeof(MessageListItem), typeof(SystemConfig)).Result;
        }

        /// <summary>
        /// After an app update, courses whose workbook, e-book or CD data is already stored are
        /// recorded as openable, one row per course and type not yet recorded.
        /// </summary>
        protected virtual void UpdateAppVersion()
        {
            var known = database.Table<DownloadBookResource>().ToListAsync().Result;
            var values = new List<DownloadBookResource>();
            void AddOpenable(IEnumerable<int> courseIds, ResourceType type)
            {
                values.AddRange(courseIds.Distinct()
                    .Where(id => !known.Any(x => x.CourseId == id && x.ResourceType == type))
                    .Select(id => new DownloadBookResource { CourseId = id, CurrentState = BookState.CanOpen, ResourceType = type }));
            }
            AddOpenable(database.Table<HomeworkWorkbookResource>().ToListAsync().Result.Select(x => x.CourseId), ResourceType.Workbook);
            AddOpenable(database.Table<HomeworkEBook>().ToListAsync().Result.Select(x => x.CourseId), ResourceType.Ebook);
            AddOpenable(database.Table<HomeworkCD>().ToListAsync().Result.Select(x => x.CourseId), ResourceType.CD);
            if (values.Count > 0)
            {
                database.InsertAllAsync(values, true).Wait();
            }
        }

        private void CheckAppVersion()
        {
            var version = VersionTracking.CurrentVersion;
            var row = database.Table<SystemConfig>().Where(x => x.Name == AppVersionKey).FirstOrDefaultAsync().Result;
            if (row != null && row.Data1 == version)
            {
                return;
            }
            UpdateAppVersion();
            row = row ?? new SystemConfig { Name = AppVersionKey };
            row.Data1 = version;
            database.InsertOrReplaceAsync(row).Wait();
        }

        #region Generic

        /// <summary>
        /// The rows of a table, all of them or those matching where.
        /// </summary>
        public Task<List<T>> GetTableDataList<T>(Expression<Func<T, bool>> where = null) where T : new()
        {
            var query = database.Table<T>();
            return (where == null ? query : query.Where(where)).ToListAsync();
        }

        /// <summary>
        /// The row with this primary key, or null.
        /// </summary>
        public Task<T> GetOneFromPk<T>(object pk) where T : new()
        {
            return database.FindAsync<T>(pk);
        }

        /// <summary>
        /// Inserts the rows, replacing rows with the same primary key, in one transaction.
        /// </summary>
        public void InsertAllData(IEnumerable items)
        {
            database.RunInTransactionAsync(connection =>
            {
                foreach (var item in items)
                {
                    connection.InsertOrReplace(item);
                }
            }).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Inserts the row, or replaces the row with the same primary key.
        /// </summary>
        public Task<int> InsertOrUpdateData(object item)
        {
            return database.InsertOrReplaceAsync(item);
        }

        public Task<int> DeleteData(object item)
        {
            return database.DeleteAsync(item);
        }

        public void DeleteData<T>(Expression<Func<T, bool>> where) where T : new()
        {
            database.Table<T>().DeleteAsync(where).GetAwaiter().GetResult();
        }

        public Task ClearTable<T>() where T : new()
        {
            return database.DeleteAllAsync<T>();
        }

        #endregion

        #region Courses and resources

        public Task<List<UserCourse>> GetUserGrantedCourse(string uid)
        {
            return database.Table<UserCourse>().Where(x => x.UserId == uid).ToListAsync();
        }

        /// <summary>
        /// Replaces the courses granted to the user by values (null for none).
        /// </summary>
        protected void InsertOrUpdateUserCourse(List<UserCourse> values, string userId)
        {
            database.RunInTransactionAsync(connection =>
            {
                connection.Table<UserCourse>().Delete(x => x.UserId == userId);
                if (values != null)
                {
                    connection.InsertAll(values, false);
                }
            }).GetAwaiter().GetResult();
        }

        public Task<List<HomeworkCD>> GetCourseCd(int courseId)
        {
            return database.Table<HomeworkCD>().Where(x => x.CourseId == courseId).ToListAsync();
        }

        public Task<List<HomeworkWorkbookResource>> GetCourseWorkbook(int courseId)
        {
            return database.Table<HomeworkWorkbookResource>().Where(x => x.CourseId == courseId).ToListAsync();
        }

        public Task<List<HomeworkEBook>> GetCourseEBook(int courseId)
        {
            return database.Table<HomeworkEBook>().Where(x => x.CourseId == courseId).ToListAsync();
        }

        /// <summary>
        /// The e-book record of a unit, or null.
        /// </summary>
        public Task<HomeworkEBook> GetUnitEBookData(int unitId)
        {
            return database.FindAsync<HomeworkEBook>(unitId);
        }

        public Task<List<HomeworkWorkbookSubTitle>> GetSubTitleListFromTitleId(int titleId)
        {
            return database.Table<HomeworkWorkbookSubTitle>().Where(x => x.TitleId == titleId).OrderBy(x => x.Id).ThenBy(x => x.Order).ToListAsync();
        }

        /// <summary>
        /// The words of a course and unit in their order; 0 for either means any.
        /// </summary>
        public Task<List<HomeworkWord>> GetWordList(int courseId, int unitId)
        {
            var query = database.Table<HomeworkWord>();
            if (courseId > 0)
            {
                query = query.Where(x => x.CourseId == courseId);
            }
            if (unitId > 0)
            {
                query = query.Where(x => x.UnitId == unitId);
            }
            return query.OrderBy(x => x.Order).ToListAsync();
        }

        /// <summary>
        /// The stored download state of a course's resource of this type, or null.
        /// </summary>
        public Task<DownloadBookResource> GetDownloadResource(int courseId, ResourceType type)
        {
            return database.Table<DownloadBookResource>().Where(x => x.CourseId == courseId && x.ResourceType == type).FirstOrDefaultAsync();
        }

        #endregion
    }
}
