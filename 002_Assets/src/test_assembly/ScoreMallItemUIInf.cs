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
	}
}

public enum ExchangeItemStatus
{
}
