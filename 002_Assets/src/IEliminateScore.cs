/*
 * Defines data shapes for growable cloth items. PromoteItemData bundles an item's basic info,
 * level, star level, max level, lock state and description with the UI context it belongs to, and
 * two callbacks deliver lists of such items.
 */
using UnityEngine;
using System.Collections.Generic;

public enum GrowableClothItemUIType
{
    ScoreMall,
    Bag,
    Raffle,
    BptList,
    Description,
    LevelUp,
    BreakThrough,
}


public class PromoteItemData
{
    public ClothBasicInfo BasicInfo;
    public int currentLevel;
    public int currentStarLevel;
    public int maxlevel;
    public bool isLocked;
    public string promoteDesc;
    public GrowableClothItemUIType uiType;
}

public delegate void OnGetAllEliminateScoreListCallback(List<PromoteItemData> itemInfos);

public delegate void OnGetEliminateScoreListCallback(List<PromoteItemData> itemInfos);

public class ClothBasicInfo
{
}
