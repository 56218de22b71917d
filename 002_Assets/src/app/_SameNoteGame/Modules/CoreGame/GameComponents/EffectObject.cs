public class EffectObject
{
}
