/*
 * Three int values for gift ranking, tagged 1 to 3: the current and total gift counts and the
 * rank.
 */
using BaseUtil;

public class CumulativeRankData
    {
    [BaseUtil.ProtoBuf(Index = 1)]
    public int CurGiftNum;

    [BaseUtil.ProtoBuf(Index = 2)]
    public int TotalGiftNum;

    [BaseUtil.ProtoBuf(Index = 3)]
    public int GiftRank;
    }
