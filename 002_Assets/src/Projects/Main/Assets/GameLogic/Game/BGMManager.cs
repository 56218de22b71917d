// 背景音乐的播放
public class BGMManager
{
}
