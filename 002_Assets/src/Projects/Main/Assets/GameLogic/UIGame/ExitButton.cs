using UnityEngine;

public class ExitButton : MonoBehaviourClicker
{
    public ExitButton()
    {
	}
    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
    }

    // 退出本局, 回大厅
    override public void OnClick_Lock()
    {
        // Clear the level data before leaving so the next game loads its level fresh.
        CommonUIInfo.Instance.GameInfo.clearSomeDirtyData();
        SwitchStateHelper.SwitchState(MainStateManager.State.Lobby, null);
    }
}
