/*
 * Pairs a loaded FBX GameObject with root-bone and bone-name data for each skinned mesh.
 */
using UnityEngine;

namespace IxteTra
{
    public class SkinnedMeshInfo
    {
        public string mRootBoneName;
        public string[] mBoneNames;
    }

    public class FBXResourcePerfab
    {
        public GameObject mFBXObj;
        public SkinnedMeshInfo[] mSkinInfo;
    }
}
