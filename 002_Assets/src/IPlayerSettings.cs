/*
 * Defines music count and best score settings. MusicCount is read-only and changes only through
 * SetMusicCount or GetMusicCountFromServer.
 */
using UnityEngine;
using UnityEngine;

public interface IPlayerSettings
{
        /// <summary>
        /// 获得曲库数据解锁的曲目数
        /// </summary>
        int MusicCount { get; }

        // 自己历史最佳成绩
        int SelfWholeScore { get; set; }

        void SetMusicCount(int cnt);

        void GetMusicCountFromServer(OnGetMusicCountCallback cb);
        void GetMusicListFromServer(OnGetMusicListFromServer cb);
        void SendMusicDownloadTLog();
}
