/*
 * Carries a loaded effect object with its name, bundle path, loader and skin bone info; Avatar
 * instantiates copies of its object. Release destroys the held object and clears the reference,
 * leaving those copies untouched.
 */
using UnityEngine;

namespace IxteTra
{
    public class EffectRes : IMidLayerObj
    {
        protected string mName;
        protected bool mShareSkeleton;
        protected GameObject mEffectObj;
        protected SkinnedMeshInfo[] mBoneInfo;
        protected string mBundlePath;
        protected IResourceLoader mLoader;

        public EffectRes(string name, string bundle_path, GameObject Obj, SkinnedMeshInfo[] BoneInfo, bool ShareSkeleton, IResourceLoader loader)
        {
            mName = name;
            mBundlePath = bundle_path;
            mEffectObj = Obj;
            mBoneInfo = BoneInfo;
            mShareSkeleton = ShareSkeleton;
            mLoader = loader;
        }

        public string Name
        {
            get { return mName; }
        }

        public GameObject EffectObj
        {
            get { return mEffectObj; }
        }

        public bool ShareSkeleton
        {
            get { return mShareSkeleton; }
        }

        public SkinnedMeshInfo[] BoneInfo
        {
            get { return mBoneInfo; }
        }

        public void Release()
        {
            if (mEffectObj != null)
                Object.Destroy(mEffectObj);
            mEffectObj = null;
        }
    }
}
