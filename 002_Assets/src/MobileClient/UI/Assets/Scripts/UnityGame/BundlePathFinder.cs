/*
 * Keeps a static lookup from one path string to a bundle name, created on the first MapPath;
 * mapping the same key again replaces the earlier bundle.
 */
using UnityEngine;
using System.Collections.Generic;
using High;
using BaseUtil;

public class BundlePathFinder
{
    static Dictionary<string, string> sm_pathdict = null;
    public static void MapPath(string bpt, string bundle)
    {
        if (sm_pathdict == null)
            sm_pathdict = new Dictionary<string, string>();
        sm_pathdict[bpt] = bundle;
    }
}
