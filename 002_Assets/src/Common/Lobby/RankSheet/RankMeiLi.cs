/*
 * Activates the charm rank panel; it receives no rank data.
 */
using Common.Plugins;
using UnityEngine;

public class RankMeiLi : MonoBehaviour {

    public void ShowWindow()
    {
        gameObject.SetActive(true);
    }
}
