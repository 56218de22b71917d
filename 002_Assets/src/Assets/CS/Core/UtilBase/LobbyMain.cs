using UnityEngine;

public class LobbyMain : MonoBehaviour
{
}
