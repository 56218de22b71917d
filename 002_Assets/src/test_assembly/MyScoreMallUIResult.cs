/*
 * Holds the player's score, the raffle cost and ScoreMallItemUIInf rows.
 */
using System.Collections.Generic;

public class MyScoreMallUIResult
{
	public int selfScore;
	public int raffleCost;
	public List<ScoreMallItemUIInf> mScoreMallItems;
}
