/// <summary>
/// Base class with empty virtual EnterGame and OnExitBack hooks.
/// </summary>
public class EnterGameBase
{
	public virtual void EnterGame()
	{
	}
	public virtual void OnExitBack()
	{
	}
}
