/*
 * Declares ModuleHelper, a class with no members.
 */
using UnityEngine;

public class ModuleHelper {

}
