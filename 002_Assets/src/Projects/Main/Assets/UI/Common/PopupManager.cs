/*
 * Keeps one popup open at a time. The Instance getter creates a PopupManager GameObject on first
 * use. OpenPopup opens a popup at once when none is showing; otherwise it queues the popup by
 * priority. ClosePopup on the open popup closes it and opens the head of the queue; on a queued
 * popup it only removes it. Clear closes the current popup and empties the queue.
 */
using UnityEngine;
using System.Collections.Generic;

public class PopupManager : MonoBehaviour
{
    private List<PopupBase> popupList = new List<PopupBase>();
    private PopupBase curPopup;

    private static PopupManager instance;
    public static PopupManager Instance
    {
        get
        {
            if (instance == null)
                instance = new GameObject("PopupManager").AddComponent<PopupManager>();
            return instance;
        }
    }

    // 同时只显示一个; 其余按优先级 (大的先) 排队, 同优先级先来先显示
    public void OpenPopup(PopupBase popup)
    {
        if (curPopup == null)
        {
            curPopup = popup;
            popup.Open();
            return;
        }
        // Inserts before the first lower priority and after all equal ones. For example, queue 20,
        // 10, 10 with a new 10 gives 20, 10, 10, 10, and with a new 15 gives 20, 15, 10, 10.
        int index = popupList.FindIndex(p => p.Priority < popup.Priority);
        popupList.Insert(index < 0 ? popupList.Count : index, popup);
    }

    // 关闭当前的就显示排在最前的下一个
    public void ClosePopup(PopupBase popup)
    {
        if (popup != curPopup)
        {
            popupList.Remove(popup);
            return;
        }
        popup.Close();
        curPopup = null;
        if (popupList.Count > 0)
        {
            PopupBase next = popupList[0];
            popupList.RemoveAt(0);
            OpenPopup(next);
        }
    }

    public void Clear()
    {
        popupList.Clear();
        if (curPopup != null)
            curPopup.Close();
        curPopup = null;
    }
}
