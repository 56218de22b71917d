/*
 * Component with no behaviour that stores a page number and a sonDirection orientation.
 */
using UnityEngine;

public class UIPageContent : MonoBehaviour
{
	public int Page;
	public Orientation sonDirection;
}
