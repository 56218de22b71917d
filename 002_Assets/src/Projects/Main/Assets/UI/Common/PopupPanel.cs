/*
 * Queued popup that activates a panel GameObject on Open and deactivates it on Close; with no
 * panel set, both do nothing.
 */
using UnityEngine;
using VelneVia.Services;
using DataConfig;

public class PopupPanel : PopupBase
{
    private GameObject panel;

    public GameObject Panel { set { panel = value; } }

    public PopupPanel(int priority)
        : base(priority)
    {
    }

    public override void Open()
    {
        if (null != panel)
        {
            panel.SetActive(true);
        }

    }

    public override void Close()
    {
        if (null != panel)
        {
            panel.SetActive(false);
        }
    }
}
