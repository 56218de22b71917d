using UnityEngine;

// 界面上的一个特效: 是否显示, 位置
public class EffectObject
{
    public bool Visible;
    public Vector2 Position;
}
