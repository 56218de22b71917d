public class MessageRegister
{
	private static bool sm_registered;
	public static void RegisterEvents()
	{
	}
}
