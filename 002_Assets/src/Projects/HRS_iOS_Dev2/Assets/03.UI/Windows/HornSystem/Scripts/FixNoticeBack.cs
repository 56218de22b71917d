using UnityEngine;

public class FixNoticeBack : MonoBehaviour {
    public UIPanel panel;
    public UIWidget widget;
    public UITable table;

    private UIStretch noticeBack;
    private UISprite spr;
    private UIRoot mRoot;
    private int tabButtonWidth;

    public void Init()
    {
    }
	// Update is called once per frame
	void Update () {
	}
}
