/*
 * Keeps one instance of this object alive across scene loads and destroys any later copy in Awake.
 * Pressing Escape quits the application.
 */
using UnityEngine;

public class ImmortalObject : MonoBehaviour {

    static ImmortalObject _instance = null;

    void Awake()
    {
        // 只保留一个, 切换场景时不销毁
        if (_instance != null && _instance != this)
        {
            Destroy(gameObject);
            return;
        }
        _instance = this;
        DontDestroyOnLoad(gameObject);
    }
	void Update () {
        CheckApplicationQuit();
    }

    void CheckApplicationQuit()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.Quit();
    }
}
