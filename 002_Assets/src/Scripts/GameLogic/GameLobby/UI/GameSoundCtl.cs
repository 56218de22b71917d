/*
 * Hands only the sound to LD.Play, whatever list and position are given.
 */
using UnityEngine;

// 游戏音效的控制
public class GameSoundCtl
{
    // 在某位置播放一组音效: 界面上的声音不分位置
    public void CreateSoundList(SOUND_LIST list, SOUND sound, Vector3 position)
    {
        LD.Play(sound);
    }
}
