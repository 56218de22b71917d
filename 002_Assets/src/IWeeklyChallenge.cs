/*
 * Defines the weekly challenge contract. It exposes read-only rank, score, passed stages,
 * remaining time and theme, plus a level list read and written by index. Music queries and choices
 * are made per stage, and a combined rank and level list request fills the data.
 */
using UnityEngine;
using System.Collections.Generic;







public interface IWeeklyChallenge
{
        int RankNumber { get; }
        int TotalScore { get; }
        int CurrentChallengingLevelId { get; set; } 
        int PassedStage { get; }
        //剩余的时间
        BaseUtil.time_t RemainningTime { get; }
        string ThemeName { get; }


        List<WeeklyChallengeLevelInfo> LevelList { get; }

        WeeklyChallengeLevelInfo GetWeeklyChallengeLevelInfo(int index);

        void QueryMusicLastTime(int iStageID, OnQureyChangeMusicLastTimeCallback cb);

        void QueryMusicFresh(int iStageID, OnQureyChangeMusicFreshCallback cb);

        /// <summary>
        /// Takes a stage id, a level id and a difficulty, answering through OnChooseMusicFinish.
        /// </summary>
        void ChooseMusic(int iStageID, int iLevelID, int iDif, OnChooseMusicFinish cb);
        //武学关卡 level into window在打开的时候 首先调这个函数，从全局的cache中获取level信息然后呈现
        void SetLevelDataByIndex(int idx, WeeklyChallengeLevelInfo data);

        //武学大会 关 挑战
        void RequestRankAndLevelList(OnGetRankAndLevelList cb);
}
