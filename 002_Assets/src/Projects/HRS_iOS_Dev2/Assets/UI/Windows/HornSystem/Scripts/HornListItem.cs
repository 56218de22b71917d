/*
 * One horn message row. It shows the sender's nickname with a colon and the message text, and
 * shows its background only on even indexes, so rows alternate. A click on the name calls
 * onCliclkHornListItem when one is set, and HornSubWindow sets it to release the input.
 */
using UnityEngine;
using MSDK;
using BaseServer;
using HRS.Report;
using BaseUtil;

public class HornListItem : MonoBehaviour {
    public delegate void OnCliclkHornListItem();
    public OnCliclkHornListItem onCliclkHornListItem;
    public UISprite background;
    public UILabel contentLabel;
    public UILabel nameLabel;
    public GameObject button;

    private UIPanel mPanel;
    private UIWidget mWidget;
    private BoxCollider box_collider;
    private BoxCollider name_box_collider;
    private int nameLabelPosX;
    private ServerPushTrumpetBroadcast mData;

    public void SetData(int i, UIPanel panel, UIWidget widget,ServerPushTrumpetBroadcast data)
    {
        mPanel = panel;
        mWidget = widget;
        mData = data;
        nameLabel.text = data.msg.nick + ":";
        contentLabel.text = data.msg.text;
        background.gameObject.SetActive(i % 2 == 0);
    }
    private void OnClickNameButton()
    {
        if (onCliclkHornListItem != null)
            onCliclkHornListItem();
    }
}
