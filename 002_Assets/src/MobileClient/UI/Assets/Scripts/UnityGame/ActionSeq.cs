/*
 * One action sequence: its bundle path, root offsets, length in bars and the action names it
 * contains, filled from config by ActionMng.
 */
using System.Collections.Generic;

public class ActionSeq
{
    public float offsetX;
    public float offsetY;
    public int len;
    public string bundle_path;
    public List<string> actions;
}
