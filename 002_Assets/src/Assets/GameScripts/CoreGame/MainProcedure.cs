/*
 * A small state machine for the round. Each state maps to an update function that returns the next
 * state type, and every change of state is reported to CoreGame.notifyStateChange.
 */
using System.Collections.Generic;
using UnityEngine;

public class MainProcedure
{
    private Dictionary<GameStateType, CoreGameState> m_GameStates;
    private GameStateType m_CurGameState;
    private CoreGame m_game;

    public MainProcedure(CoreGame game)
    {
        m_game = game;
        m_GameStates = new Dictionary<GameStateType, CoreGameState>();
        m_CurGameState = GameStateType.Playing;
    }

    public void AddState(CoreGameState game_state)
    {
        // Adding a type that already exists replaces the earlier state.
        m_GameStates[game_state.Type] = game_state;
    }

    // 运行当前状态; 状态变了就通知游戏
    public void Update(int t)
    {
        // The current state, Playing at the start, must have been added first, or the dictionary
        // lookup throws KeyNotFoundException.
        GameStateType next = m_GameStates[m_CurGameState].Update(t);
        if (next == m_CurGameState)
            return;
        m_CurGameState = next;
        m_game.notifyStateChange(next);
    }
}
