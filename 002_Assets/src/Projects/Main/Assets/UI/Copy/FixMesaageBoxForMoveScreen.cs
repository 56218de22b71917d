using UnityEngine;

public class FixMsgBoxBug : MonoBehaviour {
    public MessageBox mMsg;

    // Update is called once per frame
    void Update () {
    }
}
