/*
 * Defines the free mode contract. Song lists are fetched per FreeModeTag: ClearSongCache drops the
 * cache for one tag and ClearAllSongCache drops it for every tag. Locked songs are bought, and
 * favorites changed, through callbacks. Settable properties hold the current level, tag, song and
 * song score.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine;

public interface IFreeMode
{
    LevelBaseInfo CurLevelBaseInfo { get; set; }
    FreeModeTag curFreeModeTag { get; set; }

    //是否显示自由模式列表 在显示
    bool ShowListWindow { get; set; }

    //自由模式游戏中的歌曲内容
    SongBasicInfo CurrentSongBasicInfo { get; set; }
    //自由模式游戏中的歌曲成绩
    FreeModeSongInfo CurrentFreeModeSongInfo { get; set; }

    bool NeedDownloadAllMusic { get; set; }

    /// <summary>
    /// 清空指定标签的歌曲列表缓存
    /// </summary>
    void ClearSongCache(FreeModeTag mode_tag);

    /// <summary>
    /// 清空所有标签的歌曲列表缓存。
    /// </summary>
    void ClearAllSongCache();

    /// <summary>
    /// 获取自由模式 每个分类下的歌曲列表
    /// </summary>
    void GetFreeModeSongList(FreeModeTag mode_tag, GetFreeModeSongListCallback callback);

    /// <summary>
    /// 购买未解锁的独立曲目
    /// </summary>
    void BuyUnlockFreeModeSong(FreeModeSongInfo song_info, BuyUnlockFreeModeSongCallback callback);

    /// <summary>
    /// op_type is a plain int. The callback reports only a ResultType and an errorCode, with no
    /// song data.
    /// </summary>
    void FavoriteSongOperation(int songId,int difficulty, int op_type, GetFavoriteOperationResult callback);
}

public delegate void GetFreeModeSongListCallback(FreeModeTag mode_tag, List<FreeModeSongInfo> song_list);

public enum FreeModeTag
{
}

public delegate void BuyUnlockFreeModeSongCallback(CallCenter.ResultType result, ReplyBuyUnlock reply);

public delegate void GetFavoriteOperationResult(CallCenter.ResultType result, int errorCode);
