using UnityEngine;

namespace GameSound
{
    // 一个音效: 引擎的音源, 物体名即音效路径
    public class SoundEffect : AudioSource
    {
    }
}
