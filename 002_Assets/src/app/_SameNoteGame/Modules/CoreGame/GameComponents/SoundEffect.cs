namespace GameSound
{
    // 一个音效: 路径, 音量, 是否已播放
    public class SoundEffect
    {
        public string Path;
        public float Volume = 1;
        public bool Played;

        public void Play()
        {
            Played = true;
        }
    }
}
