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

    public void Init()
    {
    }
	// Update is called once per frame
	void Update () {
	}
}
