/*
 * Holds one screenshot job's cameras, output size, frame count, callback with its parameter, and
 * progress flags; CameraComparer is declared as an IComparer<Camera>.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

internal class ScreenShootTask
{
	public List<Camera> camera_seqs;
	public ScreenShootOver callback;
	public int width;
	public int height;
	public int frame_count;
	public object param;
	public bool is_on_screen;
	public bool finished;
	public List<GameObject> camera_objs;
}

public partial class CameraComparer : IComparer<Camera>
{
}
