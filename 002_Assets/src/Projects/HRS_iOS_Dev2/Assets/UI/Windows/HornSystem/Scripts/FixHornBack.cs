/*
 * Keeps the horn background sprite the same size as a reference widget every frame and narrows the
 * message background by the send button's width. Init must be called before the first Update,
 * because it caches the sprite and the button width.
 */
using UnityEngine;

public class FixHornBack : MonoBehaviour {
    public UIPanel panel;
    public UIWidget widget;
    public UITable table;
    public UISprite messageBackground;
    public UILabel messageLabel;
    public GameObject sendButton;
    public UIInput messageInput;

    private UIStretch hornBack;
    private UISprite spr;
    private UIRoot mRoot;
    private int tabButtonWidth;
    private BoxCollider input_collider;

    // 本身的背景, 发送按钮的宽度 (NGUI 2 的部件大小即 localScale)
    public void Init()
    {
        spr = GetComponent<UISprite>();
        tabButtonWidth = (int)sendButton.transform.localScale.x;
    }
	// Update is called once per frame
	// 背景与参照部件同宽, 消息背景让出发送按钮
	void Update () {
        Vector3 size = widget.transform.localScale;
        spr.transform.localScale = size;
        // A widget 600 wide with a 120-wide button, for example, gives a message background 480
        // wide. Its height is kept.
        messageBackground.transform.localScale = new Vector3(size.x - tabButtonWidth, messageBackground.transform.localScale.y, 1f);
	}
}
