/*
 * A panel loader that also carries a list of cameras set in the inspector.
 */
using System.Collections.Generic;
using UnityEngine;

public class PanelWorldMapPrefabLoader : PanelPrefabComplexParamLoader
{
    public List<Camera> Cameras;
}
