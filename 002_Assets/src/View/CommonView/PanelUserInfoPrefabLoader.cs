/*
 * Panel loader variant carrying cameras and a transform for a take-photo effect.
 */
using System.Collections.Generic;
using UnityEngine;

public class PanelUserInfoPrefabLoader : PanelPrefabComplexParamLoader
{
	public List<Camera> cameras;

	public Transform takePhotoEffect;
}
