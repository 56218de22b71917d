/*
 * Base effect tree node with a colour-animation flag, extra info text and the shader property name
 * held in NODECOLOR_SHADERPROPERTY_NAME.
 */
using UnityEngine;

namespace IxteTra
{
    [AddComponentMenu("")]
    public class SpeTreeNode : MonoBehaviour
    {
        public const string NODECOLOR_SHADERPROPERTY_NAME = "HightLightC0";
        public bool IsColorAnim;
        public string ExternInfo;
    }
}
