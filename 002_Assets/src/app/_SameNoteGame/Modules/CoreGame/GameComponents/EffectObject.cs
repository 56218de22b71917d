using UnityEngine;

// 界面上的一个特效: 引擎里的一个物体 (美术为空白占位)
public class EffectObject
{
    public GameObject gameObject = new GameObject("effect");
}
