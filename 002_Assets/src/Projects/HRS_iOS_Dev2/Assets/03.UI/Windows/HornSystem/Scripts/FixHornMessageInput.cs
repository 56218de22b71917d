using UnityEngine;

public class FixHornMessageInput : MonoBehaviour {
    public UISprite targetSpr;
    private UISprite spr;
    private int pixOffsite;

    public UILabel labelBox;
    private BoxCollider box_collider;

	// Use this for initialization
	void Awake () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
