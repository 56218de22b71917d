/*
 * Adds a back action that restores the most recently pushed MainStateManager state.
 */
using UnityEngine;

public class LobbyMain : MonoBehaviour
{
    // 回到上一个界面: 切换到最近压栈保存的状态, 并把它出栈
    public void GoBackToPrevUI()
    {
        // Snapshot taken before PopState, so index 0 stays readable after the pop.
        MainStateManager.StateData[] oldStates = MainStateManager.Instance.OldStates;
        if (oldStates.Length > 0)
        {
            MainStateManager.Instance.PopState();
            MainStateManager.Instance.SwitchState(oldStates[0].state, oldStates[0].param);
        }
    }
}
