using System.Collections.Generic;
using UnityEngine;

public class MainProcedure
{
    private Dictionary<GameStateType, CoreGameState> m_GameStates;
    private GameStateType m_CurGameState;
    private CoreGame m_game;

    public MainProcedure(CoreGame game)
    {
    }

    public void AddState(CoreGameState game_state)
    {
    }

    public void Update(int t)
    {
    }
}
