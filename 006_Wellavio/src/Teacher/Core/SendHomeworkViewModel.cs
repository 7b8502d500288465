/*
 * Holds the data for sending homework: a class id and a list of Homework entries that
 * Newtonsoft.Json writes under these exact lower-case names. Four Homework slots (Workbook,
 * Dictation, Mistake, Talkie) are kept out of the JSON. They are created once in the constructor
 * with type codes 0, 1, 2 and 7. Reset empties the id and list and puts each slot back to its
 * defaults, taking course_id from the selected class. It then queues the static DidReset callback
 * on the main thread.
 */
#nullable enable
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Wellavio.Shared.Service;
using Xamarin.Forms;
using System.Runtime.CompilerServices;
using MvvmCross;
using MvvmCross.Commands;
using Wellavio.Shared.Model;
using Wellavio.Teacher.Core;

namespace Wellavio.Teacher.Core
{
     /// <summary>
     /// OptOut serializes every public property unless it carries JsonIgnore, so only cid and
     /// homework go out for this type.
     /// </summary>
     [JsonObject(MemberSerialization.OptOut)]
     internal class SendData
     {
          public string cid{ get; set; } = string.Empty;
          /// <summary>
          /// The list instance lives as long as the object: Reset clears it in place rather than
          /// replacing it, and the private setter keeps outside code from swapping it.
          /// </summary>
          public List<Homework> homework { get; private set; } = new List<Homework>();

          /// <summary>
          /// Static, so one handler slot is shared by every SendData instance, and any instance's
          /// Reset fires it.
          /// </summary>
          public static Action ?DidReset { get; set; }
          /// <summary>
          /// Each slot's type code is fixed here; Reset never touches type, so a slot keeps its
          /// code for the object's lifetime.
          /// </summary>
          internal SendData()
          {
               Workbook = new Homework { type = 0, };
               Dictation = new Homework { type = 1, };
               Mistake = new Homework { type = 2 };
               Talkie = new Homework { type = 7 };
               
               //其他类型见文档
          }

          [JsonIgnore]
          public Homework Workbook { get; private set; }
          [JsonIgnore]
          public Homework Dictation { get; private set; }
          [JsonIgnore]
          public Homework Mistake { get; private set; }
          
          [JsonIgnore]
          public Homework Talkie { get; private set; }
          
          /// <summary>
          /// A static slot for one shared instance; nothing in this class assigns it.
          /// </summary>
          [JsonIgnore]
          internal static SendData SendHomeworkData { get; set; } 

         /// <summary>
         /// All fields are cleared before the callback is queued, so handlers see the reset state;
         /// BeginInvokeOnMainThread only queues, so Reset returns before DidReset runs.
         /// </summary>
         public void Reset()
         {
             cid = string.Empty;
            homework.Clear();
            ResetHomeworkData(Workbook);
            ResetHomeworkData(Dictation);
            ResetHomeworkData(Mistake);
            ResetHomeworkData(Talkie);
            Device.BeginInvokeOnMainThread(() =>
            {
                DidReset?.Invoke();
            });
         }

                /// <summary>
                /// Reads ToClassViewModel.SelectedClass.CourseId, so a class must be selected
                /// before Reset runs, or a null SelectedClass throws here.
                /// </summary>
                private void ResetHomeworkData(Homework h)
                {
                    h.is_custom = 0;
                    h.course_id = ToClassViewModel.SelectedClass.CourseId;
                    h.unit_id = 0;
                    // Goes back to -1, the same value the Homework initializer starts with.
                    h.classhour = -1;
                    h.total_score = 0.0f;
                    h.title_count = 0;
                    h.homework_name = string.Empty;
                    h.data.Clear();
                    // AttachData is optional; its selection state is reset only when a
                    // sub-view-model is attached.
                    if (h.AttachData != null)
                    {
                        h.AttachData.IsSelected = false;
                        h.AttachData.SelectedIndex1 = 0;
                        h.AttachData.SelectedIndex2 = 0;
                        h.AttachData.Name = string.Empty;
                    }
                }
            }

            [JsonObject(MemberSerialization.OptOut)]
            
     internal class Homework
     {
         public int is_custom { get; set; }
         public int type { get; set; }
         public int course_id { get; set; }
         public int unit_id { get; set; }
          /// <summary>
          /// Starts at -1 rather than 0, matching the value ResetHomeworkData restores.
          /// </summary>
          public int classhour { get; set; } = -1;
         public float total_score { get; set; }
         public int title_count { get; set; }
         public List<object> data { get; set; } = new List<object>();
          public string homework_name { get; set; } = string.Empty;
          /// <summary>
          /// Kept out of JSON; it ties an entry to its page's sub-view-model, so ResetHomeworkData
          /// can clear that view model's selection too.
          /// </summary>
          [JsonIgnore]
          public HomeworkPageSubViewModel AttachData { get; set; }
     }

     /// <summary>
     /// Small JSON shapes whose property names serialize as written, in snake_case.
     /// </summary>
     internal class TitleId
     {
         public int title_id { get; set; }
         public int subtitle_id { get; set; }
     }

     internal class WordId
     {
         public int word_id { get; set; }
     }
}
