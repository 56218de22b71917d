using UnityEngine;

public class PauseRestartButton : MonoBehaviour
{
    public PauseRestartButton()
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
