using UnityEngine;

public class PauseResumeButton : MonoBehaviour
{
    public PauseResumeButton()
    {
    }

    private void OnPress(bool is_press)
    {
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
