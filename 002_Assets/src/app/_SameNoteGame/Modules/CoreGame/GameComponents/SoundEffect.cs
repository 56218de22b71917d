namespace GameSound
{
    public class SoundEffect
    {
    }
}
