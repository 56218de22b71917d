/*
 * Plain holder of stamina with its ulong retrieve time, gold coins and diamonds, without
 * serialization indexes.
 */
using BaseUtil;

public class PlayerProperty
    {
    public int Stama;
    public ulong StamaRetrieveTime;
    
    public int GoldCoin;

    public int Diamond;
    }
