using UnityEngine;

public class ImmortalObject : MonoBehaviour {

    static ImmortalObject _instance = null;

    void Awake()
    {
    }
	void Update () {
    }

    void CheckApplicationQuit()
    {
    }
}
