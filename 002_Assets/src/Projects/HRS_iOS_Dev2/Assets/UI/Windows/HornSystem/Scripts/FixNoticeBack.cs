/*
 * Each frame sizes the notice background sprite to the reference widget, with tabButtonWidth taken
 * off the width and z fixed at 1. Init must run first, because Update uses the sprite it caches.
 */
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
        spr = GetComponent<UISprite>();
    }
	// Update is called once per frame
	// 背景与参照部件同大小, 让出页签按钮的宽度
	void Update () {
        Vector3 size = widget.transform.localScale;
        spr.transform.localScale = new Vector3(size.x - tabButtonWidth, size.y, 1f);
	}
}
