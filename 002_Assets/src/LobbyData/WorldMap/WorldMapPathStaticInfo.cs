/*
 * Static data for a single world-map path, holding only its ID.
 */
using UnityEngine;

public class WorldMapPathStaticInfo
{
    public int ID;
}
