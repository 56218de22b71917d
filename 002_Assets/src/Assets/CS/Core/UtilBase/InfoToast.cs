/*
 * Shows the toast by storing the text and then activating its own GameObject.
 */
using UnityEngine;

public class InfoToast : MonoBehaviour
{
    private string mText;

    // 显示一条提示
    public void OnPromptEvent(string text)
    {
        mText = text;
        gameObject.SetActive(true);
    }
}
