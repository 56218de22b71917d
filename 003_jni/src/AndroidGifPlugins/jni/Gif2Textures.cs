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

        // Reads a GIF. With cacheTextures every frame becomes its own texture now; otherwise one texture
        // is filled with the next frame, decoded by the loader, each time a frame is asked for.
        public GifFrames(byte[] data, bool cacheTextures)
        {
            m_CacheTextures = cacheTextures;
            m_Frames = new List<Frame>();
            m_Loader = new Loader();
            // On a failed load Count is 0, so GetNextFrame returns false.
            if (!m_Loader.Load(data) || !m_CacheTextures)
                return;
            for (int i = 0; i < m_Loader.FrameCount; i++)
            {
                Frame frame;
                frame.texture = new Texture2D(m_Loader.Width, m_Loader.Height);
                // NextFrame returns the loader's one canvas, redrawn on every call, so each
                // frame's pixels must go into the texture before the next call.
                frame.texture.SetPixels32(m_Loader.NextFrame(out frame.delay));
                frame.texture.Apply();
                frame.texture.name = "frame " + i;
                m_Frames.Add(frame);
            }
        }

        public int Count
        {
            get { return m_Loader.FrameCount; }
        }

        // The next frame and how long it shows, in seconds; after the last frame comes the first.
        public bool GetNextFrame(out Texture2D texture, out float delay)
        {
            texture = null;
            delay = 0;
            if (Count == 0)
                return false;
            if (m_CacheTextures)
            {
                texture = m_Frames[m_NextIndex].texture;
                delay = m_Frames[m_NextIndex].delay;
            }
            else
            {
                // The one texture is reused, so a texture returned earlier shows the newest frame
                // after the next call.
                if (m_LastTexture == null)
                    m_LastTexture = new Texture2D(m_Loader.Width, m_Loader.Height);
                m_LastTexture.SetPixels32(m_Loader.NextFrame(out delay));
                m_LastTexture.Apply();
                m_LastTexture.name = "frame " + m_NextIndex;
                texture = m_LastTexture;
            }
            // Without caching this index only names the texture; the loader keeps its own
            // position, and both wrap at Count.
            m_NextIndex = (m_NextIndex + 1) % Count;
            return true;
        }
    }
}
