/// <summary>
/// UI row copied from a ScoreExchangeCommodity. The int status is cast to ExchangeItemStatus, and
/// that cast accepts any int without error.
/// </summary>
public class ScoreMallItemUIInf
{
	public int index;
	public int expireTime;
	public int exchangeCost;
	public ExchangeItemStatus status;
	public int star;
	public int level;
	public ItemTemplate item_data;
	public ScoreMallItemUIInf(ScoreExchangeCommodity msg)
	{
		index = msg.index;
		expireTime = msg.expireTime;
		exchangeCost = msg.exchangeCost;
		status = (ExchangeItemStatus)msg.status;
		star = msg.star;
		level = msg.level;
		item_data = msg.item_data;
	}
}

public enum ExchangeItemStatus
{
}
