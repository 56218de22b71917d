using UnityEngine;

public class FixMesaageBoxForMoveScreen : MonoBehaviour {
    public MessageBox mMsg;

    // Update is called once per frame
    // 屏幕移动时消息框留在正中
    void Update () {
        // Reset every frame, so any other move of the box is undone on the next Update.
        mMsg.transform.localPosition = Vector3.zero;
    }
}
