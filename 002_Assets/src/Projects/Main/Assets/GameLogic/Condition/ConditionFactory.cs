public abstract class ConditionFactory
{
    protected ConditionFactory()
    { }
}
