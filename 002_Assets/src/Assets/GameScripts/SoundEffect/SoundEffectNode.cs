public class SoundEffectNode
{
}
