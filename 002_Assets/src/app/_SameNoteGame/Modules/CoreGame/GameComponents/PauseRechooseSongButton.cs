using UnityEngine;

public class PauseRechooseSongButton : MonoBehaviour
{
    public PauseRechooseSongButton()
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
