/// <summary>
/// Holds four int open flags: friendship, money, diamond and score.
/// </summary>
public class AstrologyTypeState
{
	public int friendshipOpenFlag;
	public int moneyOpenFlag;
	public int diamondOpenFlag;
	public int scoreOpenFlag;
}
