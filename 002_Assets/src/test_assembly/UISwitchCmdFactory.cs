internal class UISwitchCmdFactory
{
}
