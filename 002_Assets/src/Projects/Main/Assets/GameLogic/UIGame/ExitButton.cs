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

    override public void OnClick_Lock()
    {
    }
}
