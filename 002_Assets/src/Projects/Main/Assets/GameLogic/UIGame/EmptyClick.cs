using UnityEngine;
#region using start
using DataConfig;
#endregion using end

public class EmptyClick : MonoBehaviour {

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
    }
    // 点在空处: 交给场景根上的 GameLogic
    void OnPress(bool is_press) {
        // GameLogic is looked up on every event, so the scene root must carry one or this throws.
        transform.root.GetComponent<GameLogic>().OnPlayerPress(is_press);
    }
    void OnDrag(Vector2 delta) {
        transform.root.GetComponent<GameLogic>().OnPlayerDrag();
    }
}
