/*
 * Static data for one world-map station: its name, level counts, neighbouring station and path
 * IDs, its open state and a Bezier point index.
 */
using UnityEngine;

public class WorldMapStationStaticInfo
{
    public int ID;
    public string Name;
    public int LevelCount;
    public int MaxLevelIndex;
    public int EndPathID;
    public int PrevStationID;
    public int NextStationID;

    public bool Opened;
    public int BezierPointIndex;
}
