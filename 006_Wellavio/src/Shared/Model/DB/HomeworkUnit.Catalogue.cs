/*
 * Builds four static in-memory catalogues of HomeworkUnit entries, OldUnitList, NewUnitList,
 * SuperUnitList and TrialUnitList, entirely from hard-coded constructor arguments and per-entry
 * flag settings. No input is read, so changing the catalogue means editing these literals. The
 * static constructor fills the lists in a fixed order. NewUnitList is created from one initial
 * block and then extended by successive AddRange calls, so its element order follows the source
 * order of those blocks. Every entry has a first argument that is distinct across the whole file,
 * a second argument shared by all entries of one group, a label, and a trailing number that places
 * the entry inside its group.
 */
using System.Collections.Generic;

namespace Wellavio.Shared.Model.DB
{
    public partial class HomeworkUnit
    {
        /// <summary>
        /// The C# runtime runs this static constructor once, before the first HomeworkUnit instance
        /// is created or any static member is read, so every reader sees the four lists fully
        /// populated. If anything inside throws, the type fails to initialise and later uses of
        /// HomeworkUnit throw TypeInitializationException. Each brace block after a constructor
        /// call sets properties once the constructor has returned. A flag a row does not name keeps
        /// the value the object had after construction. OldUnitList never names HasTalkie or
        /// HasHomework, and wherever HasHomework is named in this file it is set to false. The
        /// statements must stay in order, because NewUnitList is assigned before the AddRange calls
        /// that extend it.
        /// </summary>
        static HomeworkUnit()
        {
            // OldUnitList holds 299 entries whose first arguments run from 1 to 299 without gaps,
            // so list index i carries first argument i + 1. The second argument, 1 to 10, forms
            // ten groups. Group 1 has 29 entries and starts at "Unit 1". Groups 2 to 10 have 30
            // entries each and start with "Unit 0"; in those groups, first argument = 30 × (group
            // − 1) + (last argument − 1), so group 5's "Unit 0" is 30 × 4 + 0 = 120. Test rows and
            // "Unit 0" set only HasWorkbook true. "Unit 19" and "Unit 20" set only HasEbook and
            // HasCd. All other units set every flag true except HasPreview.
            OldUnitList = new List<HomeworkUnit>()
            {

            #region 舊單元課程-初階一	210

                //Level 1 handbook Unit 1 (有: 單字, 動畫, 聲樂, 教材, 歌詞)
                new HomeworkUnit(1, 1, "Unit 1", 1) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                //Level 1 handbook Unit 2(有: 單字, 動畫, 聲樂, 教材, 歌詞)
                new HomeworkUnit(2, 1, "Unit 2", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                //Level 1 handbook Unit 3
                new HomeworkUnit(3, 1, "Test 1", 3) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                //Level 1 handbook Unit 4
                new HomeworkUnit(4, 1, "Unit 3", 4) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                //Level 1 handbook Unit 5
                new HomeworkUnit(5, 1, "Unit 4", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                //Level 1 handbook Unit 6
                new HomeworkUnit(6, 1, "Test 2", 6) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                //Level 1 handbook Unit 7
                new HomeworkUnit(7, 1, "Unit 5", 7) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true,  },
                //Level 1 handbook Unit 8
                new HomeworkUnit(8, 1, "Unit 6", 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                //Level 1 handbook Unit 9
                new HomeworkUnit(9, 1, "Test 3", 9) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                //Level 1 handbook Unit 10
                new HomeworkUnit(10, 1, "Unit 7", 10) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                //Level 1 handbook Unit 11
                new HomeworkUnit(11, 1, "Unit 8", 11) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                //Level 1 handbook Unit 12
                new HomeworkUnit(12, 1, "Test 4", 12) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false,  },
                //Level 1 handbook Unit 13
                new HomeworkUnit(13, 1, "Unit 9", 13) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true,  },
                //Level 1 handbook Unit 14
                new HomeworkUnit(14, 1, "Unit 10", 14) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                //Level 1 handbook Unit 15
                new HomeworkUnit(15, 1, "Test 5", 15) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                //Level 1 handbook Unit 16
                new HomeworkUnit(16, 1, "Unit 11", 16) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                //Level 1 handbook Unit 17
                new HomeworkUnit(17, 1, "Unit 12", 17) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                //Level 1 handbook Unit 18
                new HomeworkUnit(18, 1, "Test 6", 18) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                //Level 1 handbook Unit 19
                new HomeworkUnit(19, 1, "Unit 13", 19) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true,  },
                //Level 1 handbook Unit 20
                new HomeworkUnit(20, 1, "Unit 14", 20) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                //Level 1 handbook Unit 21
                new HomeworkUnit(21, 1, "Test 7", 21) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                //Level 1 handbook Unit 22
                new HomeworkUnit(22, 1, "Unit 15", 22) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                //Level 1 handbook Unit 23
                new HomeworkUnit(23, 1, "Unit 16", 23) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                //Level 1 handbook Unit 24
                new HomeworkUnit(24, 1, "Test 8", 24) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false,  },
                //Level 1 handbook Unit 25
                new HomeworkUnit(25, 1, "Unit 17", 25) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true,  },
                //Level 1 handbook Unit 26
                new HomeworkUnit(26, 1, "Unit 18", 26) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                //Level 1 handbook Unit 27
                new HomeworkUnit(27, 1, "Test 9", 27) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                //Level 1 handbook Unit 28
                new HomeworkUnit(28, 1, "Unit 19", 28) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true,  },
                //Level 1 handbook Unit 29
                new HomeworkUnit(29, 1, "Unit 20", 29) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true,  },

            #endregion

            #region 舊單元課程-初階二	「舊2new2」，不再使用播放器，只在學習單元區開啟開啟電子書，需更新APP	210

                new HomeworkUnit(30, 2, "Unit 0", 1) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(31, 2, "Unit 1", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(32, 2, "Unit 2", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(33, 2, "Test 1", 4) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(34, 2, "Unit 3", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(35, 2, "Unit 4", 6) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(36, 2, "Test 2", 7) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(37, 2, "Unit 5", 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(38, 2, "Unit 6", 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(39, 2, "Test 3", 10) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(40, 2, "Unit 7", 11) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(41, 2, "Unit 8", 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(42, 2, "Test 4", 13) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(43, 2, "Unit 9", 14) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(44, 2, "Unit 10", 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(45, 2, "Test 5", 16) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(46, 2, "Unit 11", 17) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(47, 2, "Unit 12", 18) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(48, 2, "Test 6", 19) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(49, 2, "Unit 13", 20) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(50, 2, "Unit 14", 21) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(51, 2, "Test 7", 22) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(52, 2, "Unit 15", 23) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(53, 2, "Unit 16", 24) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(54, 2, "Test 8", 25) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(55, 2, "Unit 17", 26) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(56, 2, "Unit 18", 27) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(57, 2, "Test 9", 28) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(58, 2, "Unit 19", 29) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(59, 2, "Unit 20", 30) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, },

            #endregion

            #region 舊單元課程-初階三	「舊2new2」，不再使用播放器，只在學習單元區開啟開啟電子書，需更新APP	210

                new HomeworkUnit(60, 3, "Unit 0", 1) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(61, 3, "Unit 1", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(62, 3, "Unit 2", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(63, 3, "Test 1", 4) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(64, 3, "Unit 3", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(65, 3, "Unit 4", 6) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(66, 3, "Test 2", 7) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(67, 3, "Unit 5", 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(68, 3, "Unit 6", 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(69, 3, "Test 3", 10) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(70, 3, "Unit 7", 11) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(71, 3, "Unit 8", 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(72, 3, "Test 4", 13) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(73, 3, "Unit 9", 14) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(74, 3, "Unit 10", 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(75, 3, "Test 5", 16) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(76, 3, "Unit 11", 17) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(77, 3, "Unit 12", 18) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(78, 3, "Test 6", 19) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(79, 3, "Unit 13", 20) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(80, 3, "Unit 14", 21) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(81, 3, "Test 7", 22) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(82, 3, "Unit 15", 23) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(83, 3, "Unit 16", 24) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(84, 3, "Test 8", 25) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(85, 3, "Unit 17", 26) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(86, 3, "Unit 18", 27) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(87, 3, "Test 9", 28) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(88, 3, "Unit 19", 29) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(89, 3, "Unit 20", 30) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, },

            #endregion

            #region 舊單元課程-初階四	「舊2new2」，不再使用播放器，只在學習單元區開啟開啟電子書，需更新APP	210

                new HomeworkUnit(90, 4, "Unit 0", 1) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(91, 4, "Unit 1", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(92, 4, "Unit 2", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(93, 4, "Test 1", 4) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(94, 4, "Unit 3", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(95, 4, "Unit 4", 6) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(96, 4, "Test 2", 7) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(97, 4, "Unit 5", 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(98, 4, "Unit 6", 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(99, 4, "Test 3", 10) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(100, 4, "Unit 7", 11) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(101, 4, "Unit 8", 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(102, 4, "Test 4", 13) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(103, 4, "Unit 9", 14) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(104, 4, "Unit 10", 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(105, 4, "Test 5", 16) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(106, 4, "Unit 11", 17) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(107, 4, "Unit 12", 18) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(108, 4, "Test 6", 19) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(109, 4, "Unit 13", 20) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(110, 4, "Unit 14", 21) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(111, 4, "Test 7", 22) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(112, 4, "Unit 15", 23) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(113, 4, "Unit 16", 24) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(114, 4, "Test 8", 25) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(115, 4, "Unit 17", 26) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(116, 4, "Unit 18", 27) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(117, 4, "Test 9", 28) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(118, 4, "Unit 19", 29) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(119, 4, "Unit 20", 30) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, },

            #endregion

            #region 舊單元課程-初階五	「舊2new2」，不再使用播放器，只在學習單元區開啟開啟電子書，需更新APP	210

                new HomeworkUnit(120, 5, "Unit 0", 1) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(121, 5, "Unit 1", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(122, 5, "Unit 2", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(123, 5, "Test 1", 4) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(124, 5, "Unit 3", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(125, 5, "Unit 4", 6) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(126, 5, "Test 2", 7) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(127, 5, "Unit 5", 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(128, 5, "Unit 6", 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(129, 5, "Test 3", 10) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(130, 5, "Unit 7", 11) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(131, 5, "Unit 8", 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(132, 5, "Test 4", 13) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(133, 5, "Unit 9", 14) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(134, 5, "Unit 10", 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(135, 5, "Test 5", 16) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(136, 5, "Unit 11", 17) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(137, 5, "Unit 12", 18) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(138, 5, "Test 6", 19) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(139, 5, "Unit 13", 20) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(140, 5, "Unit 14", 21) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(141, 5, "Test 7", 22) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(142, 5, "Unit 15", 23) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(143, 5, "Unit 16", 24) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(144, 5, "Test 8", 25) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(145, 5, "Unit 17", 26) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(146, 5, "Unit 18", 27) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(147, 5, "Test 9", 28) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(148, 5, "Unit 19", 29) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(149, 5, "Unit 20", 30) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, },

            #endregion

            #region 舊單元課程-初階六	「舊2new2」，不再使用播放器，只在學習單元區開啟開啟電子書，需更新APP	210

                new HomeworkUnit(150, 6, "Unit 0", 1) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(151, 6, "Unit 1", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(152, 6, "Unit 2", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(153, 6, "Test 1", 4) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(154, 6, "Unit 3", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(155, 6, "Unit 4", 6) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(156, 6, "Test 2", 7) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(157, 6, "Unit 5", 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(158, 6, "Unit 6", 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(159, 6, "Test 3", 10) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(160, 6, "Unit 7", 11) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(161, 6, "Unit 8", 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(162, 6, "Test 4", 13) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(163, 6, "Unit 9", 14) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(164, 6, "Unit 10", 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(165, 6, "Test 5", 16) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(166, 6, "Unit 11", 17) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(167, 6, "Unit 12", 18) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(168, 6, "Test 6", 19) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(169, 6, "Unit 13", 20) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(170, 6, "Unit 14", 21) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(171, 6, "Test 7", 22) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(172, 6, "Unit 15", 23) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(173, 6, "Unit 16", 24) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(174, 6, "Test 8", 25) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(175, 6, "Unit 17", 26) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(176, 6, "Unit 18", 27) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(177, 6, "Test 9", 28) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(178, 6, "Unit 19", 29) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(179, 6, "Unit 20", 30) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, },

            #endregion

            #region 舊單元課程-初階七	「舊2new2」，不再使用播放器，只在學習單元區開啟開啟電子書，需更新APP	210

                new HomeworkUnit(180, 7, "Unit 0", 1) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(181, 7, "Unit 1", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(182, 7, "Unit 2", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(183, 7, "Test 1", 4) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(184, 7, "Unit 3", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(185, 7, "Unit 4", 6) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(186, 7, "Test 2", 7) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(187, 7, "Unit 5", 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(188, 7, "Unit 6", 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(189, 7, "Test 3", 10) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(190, 7, "Unit 7", 11) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(191, 7, "Unit 8", 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(192, 7, "Test 4", 13) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(193, 7, "Unit 9", 14) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(194, 7, "Unit 10", 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(195, 7, "Test 5", 16) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(196, 7, "Unit 11", 17) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(197, 7, "Unit 12", 18) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(198, 7, "Test 6", 19) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(199, 7, "Unit 13", 20) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(200, 7, "Unit 14", 21) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(201, 7, "Test 7", 22) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(202, 7, "Unit 15", 23) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(203, 7, "Unit 16", 24) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(204, 7, "Test 8", 25) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(205, 7, "Unit 17", 26) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(206, 7, "Unit 18", 27) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(207, 7, "Test 9", 28) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(208, 7, "Unit 19", 29) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(209, 7, "Unit 20", 30) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, },

            #endregion

            #region 舊單元課程-初階八	「舊2new2」，不再使用播放器，只在學習單元區開啟開啟電子書，需更新APP	210/210

                new HomeworkUnit(210, 8, "Unit 0", 1) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(211, 8, "Unit 1", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(212, 8, "Unit 2", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(213, 8, "Test 1", 4) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(214, 8, "Unit 3", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(215, 8, "Unit 4", 6) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(216, 8, "Test 2", 7) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(217, 8, "Unit 5", 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(218, 8, "Unit 6", 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(219, 8, "Test 3", 10) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(220, 8, "Unit 7", 11) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(221, 8, "Unit 8", 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(222, 8, "Test 4", 13) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(223, 8, "Unit 9", 14) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(224, 8, "Unit 10", 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(225, 8, "Test 5", 16) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(226, 8, "Unit 11", 17) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(227, 8, "Unit 12", 18) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(228, 8, "Test 6", 19) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(229, 8, "Unit 13", 20) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(230, 8, "Unit 14", 21) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(231, 8, "Test 7", 22) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(232, 8, "Unit 15", 23) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(233, 8, "Unit 16", 24) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(234, 8, "Test 8", 25) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(235, 8, "Unit 17", 26) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(236, 8, "Unit 18", 27) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(237, 8, "Test 9", 28) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(238, 8, "Unit 19", 29) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(239, 8, "Unit 20", 30) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, },

            #endregion

            #region 舊單元課程-初階九	「舊2new2」，不再使用播放器，只在學習單元區開啟開啟電子書，需更新APP	210

                new HomeworkUnit(240, 9, "Unit 0", 1) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(241, 9, "Unit 1", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(242, 9, "Unit 2", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(243, 9, "Test 1", 4) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(244, 9, "Unit 3", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(245, 9, "Unit 4", 6) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(246, 9, "Test 2", 7) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(247, 9, "Unit 5", 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(248, 9, "Unit 6", 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(249, 9, "Test 3", 10) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(250, 9, "Unit 7", 11) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(251, 9, "Unit 8", 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(252, 9, "Test 4", 13) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(253, 9, "Unit 9", 14) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(254, 9, "Unit 10", 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(255, 9, "Test 5", 16) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(256, 9, "Unit 11", 17) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(257, 9, "Unit 12", 18) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(258, 9, "Test 6", 19) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(259, 9, "Unit 13", 20) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(260, 9, "Unit 14", 21) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(261, 9, "Test 7", 22) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(262, 9, "Unit 15", 23) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(263, 9, "Unit 16", 24) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(264, 9, "Test 8", 25) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(265, 9, "Unit 17", 26) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(266, 9, "Unit 18", 27) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(267, 9, "Test 9", 28) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(268, 9, "Unit 19", 29) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(269, 9, "Unit 20", 30) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, },

            #endregion

            #region 舊單元課程-初階十	「舊2new2」，不再使用播放器，只在學習單元區開啟開啟電子書，需更新APP	210

                new HomeworkUnit(270, 10, "Unit 0", 1) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(271, 10, "Unit 1", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(272, 10, "Unit 2", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(273, 10, "Test 1", 4) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(274, 10, "Unit 3", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(275, 10, "Unit 4", 6) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(276, 10, "Test 2", 7) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(277, 10, "Unit 5", 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(278, 10, "Unit 6", 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(279, 10, "Test 3", 10) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(280, 10, "Unit 7", 11) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(281, 10, "Unit 8", 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(282, 10, "Test 4", 13) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(283, 10, "Unit 9", 14) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(284, 10, "Unit 10", 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(285, 10, "Test 5", 16) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(286, 10, "Unit 11", 17) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(287, 10, "Unit 12", 18) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(288, 10, "Test 6", 19) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(289, 10, "Unit 13", 20) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(290, 10, "Unit 14", 21) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(291, 10, "Test 7", 22) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(292, 10, "Unit 15", 23) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(293, 10, "Unit 16", 24) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(294, 10, "Test 8", 25) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(295, 10, "Unit 17", 26) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(296, 10, "Unit 18", 27) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(297, 10, "Test 9", 28) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, },
                new HomeworkUnit(298, 10, "Unit 19", 29) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, },
                new HomeworkUnit(299, 10, "Unit 20", 30) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, },

                #endregion

            };

            #region 新單元課程-中階一	148

            // Group 11 of NewUnitList has 24 entries with first arguments 300 to 323, and its
            // trailing numbers run 1–12, 14–23, 25 and 26. Numbers 13 and 24 are taken by the
            // "Mid-term" (680) and "Final" (681) rows added further down, so the group covers 1 to
            // 26 with no duplicate. Regular "Unit" rows set every named flag true, including
            // HasTalkie, and leave HasHomework unset. Each "Test" row keeps only HasCd true and
            // sets HasHomework false. "Unit 19" and "Unit 20" keep HasEbook and HasCd and set
            // HasHomework false. This assignment creates the list that every later AddRange call
            // relies on.
            NewUnitList = new List<HomeworkUnit>()
            {
                //Level 1 handbook Unit 1, 2 (有: 預習, 動畫, 聲樂, 教材, 歌詞)
                new HomeworkUnit(300, 11, "Unit 1", 1) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                //Level 1 handbook Unit 3, 4 (有: 預習, 動畫, 聲樂, 教材, 歌詞)
                new HomeworkUnit(301, 11, "Unit 2", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                //Level 1 handbook Unit 5, 6 (有: 預習, 動畫, 聲樂, 教材, 歌詞)
                new HomeworkUnit(302, 11, "Unit 3", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                //Level 1 handbook Unit 7, 8 (有: 預習, 動畫, 聲樂, 教材, 歌詞)
                new HomeworkUnit(303, 11, "Unit 4", 4) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                //Level 1 handbook Unit 11
                new HomeworkUnit(304, 11, "Test 1", 5) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false},
                //Level 1 handbook Unit 9, 10 (有: 預習, 動畫, 聲樂, 教材, 歌詞)
                new HomeworkUnit(305, 11, "Unit 5", 6) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(306, 11, "Unit 6", 7) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(307, 11, "Unit 7", 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(308, 11, "Unit 8", 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(309, 11, "Test 2", 10) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false, },
                new HomeworkUnit(310, 11, "Unit 9", 11) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(311, 11, "Unit 10", 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                //Level 1 handbook Unit 15, 16 (有: 預習, 動畫, 聲樂, 教材, 歌詞)
                new HomeworkUnit(312, 11, "Unit 11", 14) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(313, 11, "Unit 12", 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                //Level 1 handbook Unit 17
                new HomeworkUnit(314, 11, "Test 3", 16) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false  },
                //Level 1 handbook Unit 19, 20 (有: 預習, 動畫, 聲樂, 教材, 歌詞)
                new HomeworkUnit(315, 11, "Unit 13", 17) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(316, 11, "Unit 14", 18) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                //Level 1 handbook Unit 21, 22 (有: 預習, 動畫, 聲樂, 教材, 歌詞)
                new HomeworkUnit(317, 11, "Unit 15", 19) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                //Level 1 handbook Unit 23, 24 (有: 預習, 動畫, 聲樂, 教材, 歌詞)
                new HomeworkUnit(318, 11, "Unit 16", 20) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(319, 11, "Test 4", 21) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false },
                new HomeworkUnit(320, 11, "Unit 17", 22) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true },
                new HomeworkUnit(321, 11, "Unit 18", 23) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true },
                //Level 1 handbook Unit 27, 28 (有: 動畫, 聲樂, 教材, 歌詞)
                new HomeworkUnit(322, 11, "Unit 19", 25) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false },
                new HomeworkUnit(323, 11, "Unit 20", 26) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false },
            };

            #endregion

            #region 新單元課程-中階二	22

            // Group 12 is appended after group 11's 24 rows, so first argument 325 lands at
            // NewUnitList index 24. Its 24 rows run from 325 to 348, and their trailing numbers
            // start at 2 and skip 14 and 25. The Mid-term row 682 fills 14 and the Final row 683
            // fills 25. Because of the skip, the first argument is not a single offset of the
            // trailing number. For p up to 13 it is 323 + p (13 → 336); for p from 15 to 24 it is
            // 322 + p (15 → 337, "Unit 11"); for 26 and 27 it is 321 + p (26 → 347). The flags
            // follow the same pattern as group 11.
            NewUnitList.AddRange(new List<HomeworkUnit>()
            {
                new HomeworkUnit(325, 12, "Unit 1", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(326, 12, "Unit 2", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(327, 12, "Unit 3", 4) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(328, 12, "Unit 4", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(329, 12, "Test 1", 6) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false},
                new HomeworkUnit(330, 12, "Unit 5", 7) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(331, 12, "Unit 6", 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(332, 12, "Unit 7", 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(333, 12, "Unit 8", 10) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(334, 12, "Test 2", 11) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false, },
                new HomeworkUnit(335, 12, "Unit 9", 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(336, 12, "Unit 10", 13) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(337, 12, "Unit 11", 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(338, 12, "Unit 12", 16) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(339, 12, "Test 3", 17) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false},
                new HomeworkUnit(340, 12, "Unit 13", 18) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(341, 12, "Unit 14", 19) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(342, 12, "Unit 15", 20) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(343, 12, "Unit 16", 21) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(344, 12, "Test 4", 22) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false},
                new HomeworkUnit(345, 12, "Unit 17", 23) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true },
                new HomeworkUnit(346, 12, "Unit 18", 24) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true },
                new HomeworkUnit(347, 12, "Unit 19", 26) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true , HasTalkie = false, HasHomework = false},
                new HomeworkUnit(348, 12, "Unit 20", 27) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true , HasTalkie = false, HasHomework = false},
            });

            #endregion

            #region 新單元課程-中階三	26

            // Group 13 repeats group 12's layout shifted by 25: first arguments 350 to 373,
            // trailing numbers 2–13, 15–24, 26 and 27, and no rows at 14 or 25. Its Mid-term row
            // 684 and Final row 685 fill those two slots later. Appending after 48 earlier rows
            // puts 350 at NewUnitList index 48. The same label keeps the same trailing number
            // across groups 12 to 16, while its first argument grows by 25 per group: "Unit 11" is
            // 337, 362, 387, 412 and 437. Test rows again keep only HasCd and set HasTalkie and
            // HasHomework false.
            NewUnitList.AddRange(new List<HomeworkUnit>()
            {
                new HomeworkUnit(350, 13, "Unit 1", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(351, 13, "Unit 2", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(352, 13, "Unit 3", 4) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(353, 13, "Unit 4", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(354, 13, "Test 1", 6) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false},
                new HomeworkUnit(355, 13, "Unit 5", 7) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(356, 13, "Unit 6", 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(357, 13, "Unit 7", 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(358, 13, "Unit 8", 10) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(359, 13, "Test 2", 11) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false, },
                new HomeworkUnit(360, 13, "Unit 9", 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(361, 13, "Unit 10", 13) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(362, 13, "Unit 11", 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(363, 13, "Unit 12", 16) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(364, 13, "Test 3", 17) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false },
                new HomeworkUnit(365, 13, "Unit 13", 18) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(366, 13, "Unit 14", 19) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(367, 13, "Unit 15", 20) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(368, 13, "Unit 16", 21) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(369, 13, "Test 4", 22) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false},
                new HomeworkUnit(370, 13, "Unit 17", 23) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true },
                new HomeworkUnit(371, 13, "Unit 18", 24) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true },
                new HomeworkUnit(372, 13, "Unit 19", 26) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false, },
                new HomeworkUnit(373, 13, "Unit 20", 27) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false, },
            });

            #endregion

            #region 新單元課程-中階四	21

            // Group 14 follows the shared layout with first arguments 375 to 398. It starts at
            // NewUnitList index 72, after three groups of 24. Trailing number 14 goes to Mid-term
            // row 686 and 25 goes to Final row 687. Within this block the first argument rises by
            // one per row while the trailing number jumps by two across each gap. For example,
            // "Unit 10" is 386 at 13 and "Unit 11" is 387 at 15, so code that walks the list in
            // order sees consecutive first arguments but non-consecutive trailing numbers. "Unit
            // 19" and "Unit 20" keep only HasEbook and HasCd.
            NewUnitList.AddRange(new List<HomeworkUnit>()
            {
                new HomeworkUnit(375, 14, "Unit 1", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(376, 14, "Unit 2", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(377, 14, "Unit 3", 4) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(378, 14, "Unit 4", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(379, 14, "Test 1", 6) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false},
                new HomeworkUnit(380, 14, "Unit 5", 7) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(381, 14, "Unit 6", 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(382, 14, "Unit 7", 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(383, 14, "Unit 8", 10) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(384, 14, "Test 2", 11) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false},
                new HomeworkUnit(385, 14, "Unit 9", 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(386, 14, "Unit 10", 13) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(387, 14, "Unit 11", 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(388, 14, "Unit 12", 16) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(389, 14, "Test 3", 17) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false, },
                new HomeworkUnit(390, 14, "Unit 13", 18) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(391, 14, "Unit 14", 19) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(392, 14, "Unit 15", 20) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(393, 14, "Unit 16", 21) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(394, 14, "Test 4", 22) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false },
                new HomeworkUnit(395, 14, "Unit 17", 23) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true },
                new HomeworkUnit(396, 14, "Unit 18", 24) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true },
                new HomeworkUnit(397, 14, "Unit 19", 26) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false },
                new HomeworkUnit(398, 14, "Unit 20", 27) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false },
            });

            #endregion

            #region 新單元課程-中階五	25

            // Group 15 uses first arguments 400 to 423 and starts at NewUnitList index 96, after
            // four groups of 24 rows. Its trailing-number layout matches groups 12 to 14: 2 to 13,
            // 15 to 24, then 26 and 27. Mid-term row 688 takes slot 14 and Final row 689 takes
            // slot 25. Unit rows 1 to 18 set HasWorkbook, HasDict, HasEbook, HasPreview, HasCd and
            // HasTalkie true and leave HasHomework unset. Test rows and the last two units set
            // HasHomework false.
            NewUnitList.AddRange(new List<HomeworkUnit>()
            {
                new HomeworkUnit(400, 15, "Unit 1", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(401, 15, "Unit 2", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(402, 15, "Unit 3", 4) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(403, 15, "Unit 4", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(404, 15, "Test 1", 6) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false, },
                new HomeworkUnit(405, 15, "Unit 5", 7) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(406, 15, "Unit 6", 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(407, 15, "Unit 7", 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(408, 15, "Unit 8", 10) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(409, 15, "Test 2", 11) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false},
                new HomeworkUnit(410, 15, "Unit 9", 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(411, 15, "Unit 10", 13) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(412, 15, "Unit 11", 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(413, 15, "Unit 12", 16) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(414, 15, "Test 3", 17) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false},
                new HomeworkUnit(415, 15, "Unit 13", 18) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(416, 15, "Unit 14", 19) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(417, 15, "Unit 15", 20) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(418, 15, "Unit 16", 21) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(419, 15, "Test 4", 22) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false},
                new HomeworkUnit(420, 15, "Unit 17", 23) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(421, 15, "Unit 18", 24) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(422, 15, "Unit 19", 26) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false, },
                new HomeworkUnit(423, 15, "Unit 20", 27) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false, },
            });

            #endregion

            #region 新單元課程-中階六	25

            // Group 16 is the last regular block. Its first arguments run from 425 to 448 and it
            // starts at NewUnitList index 120, so NewUnitList holds 144 entries after this call.
            // Its layout matches groups 12 to 15: trailing numbers 2 to 13, 15 to 24, 26 and 27,
            // with slots 14 and 25 filled by Mid-term row 690 and Final row 691. The flag pattern
            // also matches. Regular units set all named flags true, Test rows keep only HasCd, and
            // "Unit 19" and "Unit 20" keep only HasEbook and HasCd.
            NewUnitList.AddRange(new List<HomeworkUnit>()
            {
                new HomeworkUnit(425, 16, "Unit 1", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(426, 16, "Unit 2", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(427, 16, "Unit 3", 4) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(428, 16, "Unit 4", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(429, 16, "Test 1", 6) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false},
                new HomeworkUnit(430, 16, "Unit 5", 7) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(431, 16, "Unit 6", 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(432, 16, "Unit 7", 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(433, 16, "Unit 8", 10) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(434, 16, "Test 2", 11) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false},
                new HomeworkUnit(435, 16, "Unit 9", 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(436, 16, "Unit 10", 13) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(437, 16, "Unit 11", 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true },
                new HomeworkUnit(438, 16, "Unit 12", 16) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true,  },
                new HomeworkUnit(439, 16, "Test 3", 17) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false},
                new HomeworkUnit(440, 16, "Unit 13", 18) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(441, 16, "Unit 14", 19) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(442, 16, "Unit 15", 20) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(443, 16, "Unit 16", 21) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true, },
                new HomeworkUnit(444, 16, "Test 4", 22) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false },
                new HomeworkUnit(445, 16, "Unit 17", 23) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true },
                new HomeworkUnit(446, 16, "Unit 18", 24) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = true, HasTalkie = true },
                new HomeworkUnit(447, 16, "Unit 19", 26) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false, },
                new HomeworkUnit(448, 16, "Unit 20", 27) { HasWorkbook = false, HasDict = false, HasEbook = true, HasPreview = false, HasCd = true, HasTalkie = false, HasHomework = false, },
            });

            #endregion

            #region 新單元課程-期中期末考

            // Twelve exam rows, two per group from 11 to 16, go to NewUnitList indices 144 to 155.
            // The Mid-term row of group g has first argument 680 + 2 × (g − 11) and the Final row
            // has one more, so group 14 gets 686 and 687. Group 11 uses trailing numbers 13 and
            // 24; groups 12 to 16 use 14 and 25, which fills each group's gaps. Because these rows
            // come after all unit rows, list order does not match trailing-number order within a
            // group. Each row keeps only HasCd true and sets HasHomework false. Unlike the Test
            // rows, these rows leave HasTalkie unset.
            NewUnitList.AddRange(new List<HomeworkUnit>()
            {
                new HomeworkUnit(680, 11, "Mid-term", 13) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasHomework = false },
                new HomeworkUnit(681, 11, "Final", 24) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasHomework = false },
                new HomeworkUnit(682, 12, "Mid-term", 14) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasHomework = false },
                new HomeworkUnit(683, 12, "Final", 25) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasHomework = false },
                new HomeworkUnit(684, 13, "Mid-term", 14) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasHomework = false },
                new HomeworkUnit(685, 13, "Final", 25) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasHomework = false },
                new HomeworkUnit(686, 14, "Mid-term", 14) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasHomework = false },
                new HomeworkUnit(687, 14, "Final", 25) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasHomework = false },
                new HomeworkUnit(688, 15, "Mid-term", 14) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasHomework = false },
                new HomeworkUnit(689, 15, "Final", 25) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasHomework = false },
                new HomeworkUnit(690, 16, "Mid-term", 14) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasHomework = false },
                new HomeworkUnit(691, 16, "Final", 25) { HasWorkbook = false, HasDict = false, HasEbook = false, HasPreview = false, HasCd = true, HasHomework = false },
            });

            #endregion

            #region 新進階單元

            // Group 301 adds five rows with first arguments 3001 to 3005 at trailing numbers 1 to
            // 5. Each label's digit is one more than its trailing number: "新进阶2" sits at 1 and
            // "新进阶6" at 5. Only HasWorkbook is true; HasTalkie and HasHomework are set false, and
            // the other named flags are false too. These rows are appended last, at NewUnitList
            // indices 156 to 160, so the finished list holds 161 entries. The appended blocks'
            // groups run 12 to 16, then 11 to 16 again, then 301.
            NewUnitList.AddRange(new List<HomeworkUnit>()
            {
                new HomeworkUnit(3001, 301, "新进阶2", 1) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, HasTalkie = false, HasHomework = false },
                new HomeworkUnit(3002, 301, "新进阶3", 2) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, HasTalkie = false, HasHomework = false },
                new HomeworkUnit(3003, 301, "新进阶4", 3) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, HasTalkie = false, HasHomework = false },
                new HomeworkUnit(3004, 301, "新进阶5", 4) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, HasTalkie = false, HasHomework = false },
                new HomeworkUnit(3005, 301, "新进阶6", 5) { HasWorkbook = true, HasDict = false, HasEbook = false, HasPreview = false, HasCd = false, HasTalkie = false, HasHomework = false },
            });

            #endregion

            #region 超級單元

            // SuperUnitList uses a six-argument constructor for groups 201 and 202 and the
            // four-argument one for groups 231 and 232. In the six-argument rows, the third
            // argument is "m" + k + "u" + j and the fourth is "unit " + j. The fifth is k, and the
            // sixth runs 2 × (k − 1) + j, so "m7u2" gives 2 × 6 + 2 = 14. Group 201 covers k from
            // 1 to 12 with first argument 1000 + sixth (1001 to 1024). Group 202 covers k from 1
            // to 10 with 1024 + sixth (1025 to 1044). Groups 231 and 232 hold "Unit 1" to "Unit
            // 15" as 1201 to 1215 and 1221 to 1235. Every row sets HasCd false and every other
            // named flag true.
            SuperUnitList = new List<HomeworkUnit>()
            {
                new HomeworkUnit(1001, 201, "m1u1", "unit 1", 1, 1) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1002, 201, "m1u2", "unit 2", 1, 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1003, 201, "m2u1", "unit 1", 2, 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1004, 201, "m2u2", "unit 2", 2, 4) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1005, 201, "m3u1", "unit 1", 3, 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1006, 201, "m3u2", "unit 2", 3, 6) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1007, 201, "m4u1", "unit 1", 4, 7) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1008, 201, "m4u2", "unit 2", 4, 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1009, 201, "m5u1", "unit 1", 5, 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1010, 201, "m5u2", "unit 2", 5, 10) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1011, 201, "m6u1", "unit 1", 6, 11) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1012, 201, "m6u2", "unit 2", 6, 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1013, 201, "m7u1", "unit 1", 7, 13) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1014, 201, "m7u2", "unit 2", 7, 14) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1015, 201, "m8u1", "unit 1", 8, 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1016, 201, "m8u2", "unit 2", 8, 16) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1017, 201, "m9u1", "unit 1", 9, 17) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1018, 201, "m9u2", "unit 2", 9, 18) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1019, 201, "m10u1", "unit 1", 10, 19) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1020, 201, "m10u2", "unit 2", 10, 20) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1021, 201, "m11u1", "unit 1", 11, 21) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1022, 201, "m11u2", "unit 2", 11, 22) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1023, 201, "m12u1", "unit 1", 12, 23) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1024, 201, "m12u2", "unit 2", 12, 24) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },

                new HomeworkUnit(1025, 202, "m1u1", "unit 1", 1, 1) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1026, 202, "m1u2", "unit 2", 1, 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1027, 202, "m2u1", "unit 1", 2, 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1028, 202, "m2u2", "unit 2", 2, 4) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1029, 202, "m3u1", "unit 1", 3, 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1030, 202, "m3u2", "unit 2", 3, 6) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1031, 202, "m4u1", "unit 1", 4, 7) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1032, 202, "m4u2", "unit 2", 4, 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1033, 202, "m5u1", "unit 1", 5, 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1034, 202, "m5u2", "unit 2", 5, 10) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1035, 202, "m6u1", "unit 1", 6, 11) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1036, 202, "m6u2", "unit 2", 6, 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1037, 202, "m7u1", "unit 1", 7, 13) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1038, 202, "m7u2", "unit 2", 7, 14) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1039, 202, "m8u1", "unit 1", 8, 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1040, 202, "m8u2", "unit 2", 8, 16) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1041, 202, "m9u1", "unit 1", 9, 17) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1042, 202, "m9u2", "unit 2", 9, 18) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1043, 202, "m10u1", "unit 1", 10, 19) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1044, 202, "m10u2", "unit 2", 10, 20) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },

                new HomeworkUnit(1201, 231, "Unit 1", 1) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1202, 231, "Unit 2", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1203, 231, "Unit 3", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1204, 231, "Unit 4", 4) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1205, 231, "Unit 5", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1206, 231, "Unit 6", 6) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1207, 231, "Unit 7", 7) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1208, 231, "Unit 8", 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1209, 231, "Unit 9", 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1210, 231, "Unit 10", 10) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1211, 231, "Unit 11", 11) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1212, 231, "Unit 12", 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1213, 231, "Unit 13", 13) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1214, 231, "Unit 14", 14) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1215, 231, "Unit 15", 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },

                new HomeworkUnit(1221, 232, "Unit 1", 1) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1222, 232, "Unit 2", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1223, 232, "Unit 3", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1224, 232, "Unit 4", 4) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1225, 232, "Unit 5", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1226, 232, "Unit 6", 6) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1227, 232, "Unit 7", 7) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1228, 232, "Unit 8", 8) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1229, 232, "Unit 9", 9) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1230, 232, "Unit 10", 10) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1231, 232, "Unit 11", 11) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1232, 232, "Unit 12", 12) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1233, 232, "Unit 13", 13) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1234, 232, "Unit 14", 14) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(1235, 232, "Unit 15", 15) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
            };

            #endregion

            #region 試聽單元

            // TrialUnitList collects four groups in source order. Group 45 has first arguments 670
            // to 673, four rows. Group 46 has 674 to 679, six rows. Group 55 has 724 to 730 and
            // group 91 has 731 to 737, seven rows each. Their first arguments stay distinct from
            // the 680 to 691 exam rows. HasCd is false throughout, and groups 45 and 46 leave
            // HasTalkie unset. In groups 55 and 91, "Unit 1+" sits at trailing number 2, so "Unit
            // 4" lands at 7. Group 55 sets HasPreview and HasTalkie true only on its "+" rows,
            // 725, 727 and 729. Group 91 sets both false on the same labels, so a label alone does
            // not decide the flags.
            TrialUnitList = new List<HomeworkUnit>()
            {
                #region 舊試聽單元 4  

                new HomeworkUnit(670, 45, "Unit 1", 1) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, },
                new HomeworkUnit(671, 45, "Unit 2", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, },
                new HomeworkUnit(672, 45, "Unit 3", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, },
                new HomeworkUnit(673, 45, "Unit 4", 4) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, },

                #endregion

                #region 舊新試聽單元, 4   

                new HomeworkUnit(674, 46, "Unit 1", 1) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, },
                new HomeworkUnit(675, 46, "Unit 2", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, },
                new HomeworkUnit(676, 46, "Unit 3", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, },
                new HomeworkUnit(677, 46, "Unit 4", 4) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, },
                new HomeworkUnit(678, 46, "Unit 5", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, },
                new HomeworkUnit(679, 46, "Unit 6", 6) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, },

                #endregion

                #region 舊2(改Any)new2試聽單元, 10   

                new HomeworkUnit(724, 55, "Unit 1", 1) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, HasTalkie = false, },
                new HomeworkUnit(725, 55, "Unit 1+", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(726, 55, "Unit 2", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, HasTalkie = false, },
                new HomeworkUnit(727, 55, "Unit 2+", 4) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(728, 55, "Unit 3", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, HasTalkie = false, },
                new HomeworkUnit(729, 55, "Unit 3+", 6) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = true, HasCd = false, HasTalkie = true, },
                new HomeworkUnit(730, 55, "Unit 4", 7) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, HasTalkie = false, },

                #endregion

                #region 舊2_new2試聽單元, 7

                new HomeworkUnit(731, 91, "Unit 1", 1) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, HasTalkie = false, },
                new HomeworkUnit(732, 91, "Unit 1+", 2) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, HasTalkie = false, },
                new HomeworkUnit(733, 91, "Unit 2", 3) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, HasTalkie = false, },
                new HomeworkUnit(734, 91, "Unit 2+", 4) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, HasTalkie = false, },
                new HomeworkUnit(735, 91, "Unit 3", 5) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, HasTalkie = false, },
                new HomeworkUnit(736, 91, "Unit 3+", 6) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, HasTalkie = false, },
                new HomeworkUnit(737, 91, "Unit 4", 7) { HasWorkbook = true, HasDict = true, HasEbook = true, HasPreview = false, HasCd = false, HasTalkie = false, },

                #endregion
            };

            #endregion

        }
    }
}
