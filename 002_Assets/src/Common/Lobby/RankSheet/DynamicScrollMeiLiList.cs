using Common.Plugins;
using UnityEngine;

/// <summary>
/// Start and Update have empty bodies. The component does nothing.
/// </summary>
public class DynamicScrollMeiLiList : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
