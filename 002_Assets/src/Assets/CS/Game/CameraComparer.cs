/*
 * Orders cameras ascending by depth, lower-depth cameras first.
 */
using System.Collections.Generic;
using UnityEngine;

// 截屏时按相机的渲染顺序(depth)排序
public partial class CameraComparer
{
	public int Compare(Camera x, Camera y)
	{
		return x.depth.CompareTo(y.depth);
	}
}
