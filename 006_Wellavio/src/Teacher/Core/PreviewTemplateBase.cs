/*
 * A Xamarin.Forms view base for preview task templates that holds bindable state: mission
 * resources, read item indices, task name, resource path, a volume controller flag and oral
 * evaluation records. Each settable property raises PropertyChanged only when the new value
 * differs from the stored one. Derived templates override Init, IsComplete and CompleteRules.
 * InitOralEvaRecords pairs each mission resource with an oral evaluation record and a local .wav
 * path, and Unload stops media playback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Wellavio.Shared.Interface;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class PreviewTaskTemplateBase: ContentView
    {
        public event Action Submit;

        private List<int> readItems = new List<int>();
        public List<int> ReadItems 
        {
            get => readItems;
            set
            {
                // object.Equals compares list references here, so adding to the existing list in
                // place raises no notification; assigning a new list does.
                if (object.Equals(ReadItems,value)) return;
                readItems = value;
                OnPropertyChanged(nameof(ReadItems));
            }
        }

        private List<PreviewMissionResource> missionResources;

        public List<PreviewMissionResource> MissionResources
        {
            get => missionResources;
            set
            {
                if (object.Equals(MissionResources, value))
                    return;
                missionResources = value;
                OnPropertyChanged(nameof(MissionResources));
            }
        }

        private string resourcePath;
        public string ResourcePath
        {
            get => resourcePath;
            set
            {
                // Ordinal comparison, so a value differing only in letter case still counts as a
                // change and notifies.
                if (string.Equals(resourcePath, value, StringComparison.Ordinal))
                    return;
                resourcePath = value;
                OnPropertyChanged(nameof(ResourcePath));
            }
        }

        private string taskName = string.Empty;
        public string TaskName
        {
            get => taskName;
            set
            {
                if (string.Equals(taskName, value, StringComparison.Ordinal)) 
                    return;
                taskName = value;
                OnPropertyChanged(nameof(TaskName));
            }
        }

        /// <summary>
        /// The base getter has no backing value and returns false unless a derived template
        /// overrides it.
        /// </summary>
        public virtual bool IsComplete { get; }

        private bool showVolumeController;
        public bool ShowVolumeController
        {
            get => showVolumeController;
            set
            {
                if (showVolumeController == value)
                    return;
                showVolumeController = value;
                OnPropertyChanged(nameof(ShowVolumeController));
            }
        }
        /// <summary>
        /// A string array, the form that string.Split's string-separator overloads take.
        /// </summary>
        public static readonly string[] MultiAudioSplitter = { "|" };


        private List<OralEvaluationRecordDisplayItem> oralEvaluationRecords;

        public List<OralEvaluationRecordDisplayItem> OralEvaluationRecords
        {
            get => oralEvaluationRecords;
            set
            {
                if (object.Equals(OralEvaluationRecords, value))
                    return;
                oralEvaluationRecords = value;
                OnPropertyChanged(nameof(OralEvaluationRecords));
            }
        }

        public virtual string CompleteRules { get; }

        public PreviewTaskTemplateBase()
        {
            Padding = 0;
            // Starts as an empty list so InitOralEvaRecords can iterate it before any resources
            // are assigned.
            MissionResources = new List<PreviewMissionResource>();
        }

        public virtual void Init() { }

        /// <summary>
        /// OralEvaluationRecords is dereferenced without a null check, so it must be assigned
        /// first. Records are matched on BookId equal to the resource's MissionId, SubId1 equal to
        /// its Id, and an empty SubId2.
        /// </summary>
        public virtual void InitOralEvaRecords()
        {
            var fileHelper = DependencyService.Get<IFileHelper>();
            foreach (var r in MissionResources)
            {
                // For mission 5 and resource 12, this gives "prev_5_12_.wav", tying one recording
                // file to that pair.
                var localRecordFileName = $"prev_{r.MissionId}_{r.Id}_.wav";
                var localRecordPath = fileHelper.GetOralEvaluationRecordPath(localRecordFileName);
                // Only an exactly empty SubId2 matches; a record whose SubId2 is null is not
                // found, and a new record is added.
                var existRecord = OralEvaluationRecords.FirstOrDefault(x => x.BookId == r.MissionId && x.SubId1 == r.Id && x.SubId2 == string.Empty);
                if (existRecord == null)
                {
                    existRecord = new OralEvaluationRecordDisplayItem
                    {
                        BookId = r.MissionId,
                        SubId1 = r.Id,
                        Content = r.Content,
                        LocalRecordFile = localRecordPath
                    };
                    OralEvaluationRecords.Add(existRecord);
                }
                else
                {
                    // Playbackable is only ever set to true here, never back to false. An existing
                    // record keeps its previous state when the file is absent.
                    if (fileHelper.IsFileExist(localRecordPath))
                        existRecord.Playbackable = true;

                    existRecord.LocalRecordFile = localRecordPath;
                    existRecord.Content = r.Content;
                }
            }
        }

        public virtual void Unload()
        {
            Wellavio.Shared.Service.AudioPlayerManager.StopMediaPlaying(false);
        }
    }

    /// <summary>
    /// Plain data holder for one preview test question. Selected starts as an empty list, so
    /// callers can add answers without creating it.
    /// </summary>
    public class PreviewTestItem
    {
        public int Id { get; set; }
        public string Content { get; set; }
        public string Translation { get; set; }
        public List<string> Selected { get; set; } = new List<string>();
        public PreviewTestForm TemplateForm { get; set; }
        public string Ask { get; set; }
        public string RightAnswer { get; set; }
        public string Answer { get; set; }
    }
}
