using UnityEngine;

public class FixHornMessageInput : MonoBehaviour {
    public UISprite targetSpr;
    private UISprite spr;
    private int pixOffsite;

    public UILabel labelBox;
    private BoxCollider box_collider;

	// Use this for initialization
	// 记下本身与目标背景的宽度差
	void Awake () {
        spr = GetComponent<UISprite>();
        // For example, a width of 300 against a target of 260 gives an offset of 40. The cast
        // drops any fraction.
        pixOffsite = (int)(spr.transform.localScale.x - targetSpr.transform.localScale.x);
	}
	
	// Update is called once per frame
	// 随目标背景保持宽度差
	void Update () {
        Vector3 size = spr.transform.localScale;
        // Keeps the offset every frame and leaves height and depth unchanged.
        spr.transform.localScale = new Vector3(targetSpr.transform.localScale.x + pixOffsite, size.y, size.z);
	}
}
