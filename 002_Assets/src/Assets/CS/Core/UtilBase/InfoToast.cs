using UnityEngine;

public class InfoToast : MonoBehaviour
{
}
