/*
 * Defines the main game controller contract. It covers lifecycle (Init and Release), per-frame
 * hooks (Update and LateUpdate take a float), player press and drag input, and pause and stop.
 * Getters cover time, scores and end-of-game data.
 */
using System.Collections.Generic;
using System.Net.Sockets;

/// <summary>
/// 游戏主控类接口
/// </summary>
public interface IGame
{
    void Init();
    void Update(float t);
    void LateUpdate(float t);
    void ShowPausePanel();
    bool IsGamePause();
    string DebugInfo();
    float GetGameCurTime();
    bool IsGameOver();
    void StopGame();
    void OnPlayerPress(bool is_press);
    void OnPlayerDrag();
    bool isChallengeMode();
    void FixUpdate();
    void Release();
    void GetPlayerInfo1(out byte[] NoteSeq, out int Org, out int Enc);
    TencentGameEndData GetTencentEndData();
    int GetSongScore();
    int GetLevelScore();
    List<byte> GetFTT();
}
