/*
 * Base row for the dynamic scroll. It records its current page and takes its data through an
 * overridable SetGameItemData.
 */
using System.Collections;
using UnityEngine;

public class UIDynamicScrollItem : MonoBehaviour
{
    public int mPageIndex;

    // 更新显示内容
    public virtual void SetGameItemData(ArrayList itemArr)
    {
    }

    public int pageIndex
    {
        set
        {
            mPageIndex = value;
        }
    }
}
