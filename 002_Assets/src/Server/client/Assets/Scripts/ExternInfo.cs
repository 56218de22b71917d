/*
 * Unity component whose public list and string are serialized and editable in the Inspector.
 */
using UnityEngine;
using System.Collections.Generic;

public class ExternInfo : MonoBehaviour {
    public List<string> Externs;
    public string Content;
}
