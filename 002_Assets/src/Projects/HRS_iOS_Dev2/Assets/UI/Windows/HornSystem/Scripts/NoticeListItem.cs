/*
 * One system-notice row. It stores the panel, widget and notice it is given and shows the text
 * that TheMagicLampQuerry.ContentText builds from the notice.
 */
using UnityEngine;
using MSDK;
using BaseServer;
using HRS.Report;

public class NoticeListItem : MonoBehaviour {
    public UISprite background;
    public UILabel contentLabel;

    private UIPanel mPanel;
    private UIWidget mWidget;
    private BoxCollider box_collider;
    private int nameLabelPosX;
    private TheMagicLampInfo mData;

    public void SetData(UIPanel panel, UIWidget widget, TheMagicLampInfo data)
    {
        mPanel = panel;
        mWidget = widget;
        mData = data;
        contentLabel.text = TheMagicLampQuerry.ContentText(data);
    }
}
