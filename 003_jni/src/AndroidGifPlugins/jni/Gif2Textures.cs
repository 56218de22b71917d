using System.Collections.Generic;
using UnityEngine;

namespace Gif2Textures
{
    public class GifFrames
    {
        int m_NextIndex = 0;
        struct Frame
        {
            public Texture2D texture;
            public float delay;
        };
        List<Frame> m_Frames;
        bool m_CacheTextures;
        Loader m_Loader;
        Texture2D m_LastTexture = null;
    }
}
