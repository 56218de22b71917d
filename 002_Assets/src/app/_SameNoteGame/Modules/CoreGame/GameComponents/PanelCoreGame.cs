using UnityEngine;

public class PanelCoreGame : MonoBehaviour
{
}
