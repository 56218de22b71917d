/*
 * Lays out this object's children on a grid of fixed cells, filling each row left to right from
 * the origin and moving downward, with maxPerLine children per row. Start lays them out once.
 * Setting repositionNow makes the next Update call Reposition, which repeats the same layout and
 * can also be run from the context menu.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("NGUI/Custom/UIGridPlusComp")]
[ExecuteInEditMode]
public class UIGridPlusComp : MonoBehaviour
{
    public enum Pivot
    {
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
    }

    public Pivot pivot;
    public int maxPerLine = 0;                    // Maximum children per line.
    public float cellWidth = 200f;                // Width of the child within the grid
    public float cellHeight = 200f;               // Height of the child within the grid

    bool mReposition = false;
    public bool sorted;
    public bool hideInactive = false;

    public bool useInDraggablePanel;
    bool mStarted = false;

    public bool animateSmoothly = false;

    /// <summary>
    /// Setting false does nothing; a pending request still runs.
    /// </summary>
    public bool repositionNow { set { if (value) mReposition = true; } }

    void Start()
    {
        List<Transform> ts = NGUITools.GetChildren(transform);
        Vector3 vNewPos = new Vector3();
        // With no children and maxPerLine 0, perLine is 0, but the loop never runs, so nothing is
        // divided by it.
        int perLine = maxPerLine > 0 ? maxPerLine : ts.Count;    // 0: all in one line
        for (int i = 0; i < ts.Count; i++)
        {
            // Example: with maxPerLine 3 and 200 by 200 cells, child 4 lands in row 1, column 1,
            // so x is 200 and y is -200.
            vNewPos.y = -1 * (i / perLine) * cellHeight;
            vNewPos.x = i % perLine * cellWidth;
            ts[i].localPosition = vNewPos;
        }

    }

    void Update()
    {
        if (mReposition)
        {
            mReposition = false;
            Reposition();
        }
    }

    [ContextMenu("Execute")]
    public void Reposition()
    {
        List<Transform> ts = NGUITools.GetChildren(transform);
        Vector3 vNewPos = new Vector3();
        int perLine = maxPerLine > 0 ? maxPerLine : ts.Count;    // 0: all in one line

        for (int i = 0; i < ts.Count; i++)
        {
            vNewPos.y = -1 * (i / perLine) * cellHeight;
            vNewPos.x = i % perLine * cellWidth;
            ts[i].localPosition = vNewPos;
        }
    }
}
