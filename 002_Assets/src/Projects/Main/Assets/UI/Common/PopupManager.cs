using UnityEngine;
using System.Collections.Generic;

public class PopupManager : MonoBehaviour
{
    private List<PopupBase> popupList;
    private PopupBase curPopup;

    public void OpenPopup(PopupBase popup)
    {
    }

    public void ClosePopup(PopupBase popup)
    {
    }

    public void Clear()
    {
    }
}
