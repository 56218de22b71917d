/*
 * Panel loader variant that adds a list of cameras set in the inspector.
 */
using System.Collections.Generic;
using UnityEngine;

public class PanelUserCardPrefabLoader : PanelPrefabComplexParamLoader
{
	public List<Camera> Cameras;
}
