/*
 * Sets the restart label's text each time the panel is enabled.
 */
using UnityEngine;

public class GameOverPanel : MonoBehaviour
{
    public UILabel _retryLabel;

    public GameOverPanel()
    {
    }

    private void OnEnable()
    {
        _retryLabel.text = "重新开始";
    }
}
