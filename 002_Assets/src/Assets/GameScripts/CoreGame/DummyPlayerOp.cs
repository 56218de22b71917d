public class DummyPlayerOp
{
}
