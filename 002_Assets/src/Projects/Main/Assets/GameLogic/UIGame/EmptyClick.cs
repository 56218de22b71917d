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
    void OnPress(bool is_press) {
    }
    void OnDrag(Vector2 delta) {
    }
}
