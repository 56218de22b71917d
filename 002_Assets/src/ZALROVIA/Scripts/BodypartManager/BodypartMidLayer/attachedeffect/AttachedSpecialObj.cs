/*
 * Effect object attached to a figure. Attach parents it at the figure's origin, adds a BoneAnchor
 * pointing at the figure and binds each child transform through BoneAnchor.BindEpNodeBoneEffect.
 * Release unparents and destroys it, and the name lets Avatar find and remove it.
 */
using System.Collections.Generic;

using UnityEngine;

namespace IxteTra
{
    public class AttachedSpeObj : IAttachedEffect
    {
        protected const string ROOT_BONE_NAME = "Bip01";
        protected string mName;
        protected GameObject mFigInstance;
        protected GameObject mEffectObj;
        protected List<GameObject> mAttachedBoneEffects;
        protected List<GameObject> mBillBoardList;

        public AttachedSpeObj(string name, GameObject obj)
        {
            // 没有从BundleLoader中 获得prefab。因此不需要release他
            mName = name;
            mEffectObj = obj;
            mAttachedBoneEffects = new List<GameObject>();
        }

        public string Name
        {
            get { return mName; }
        }

        public virtual void Release()
        {
            mEffectObj.transform.parent = null;
            // Unity defers Destroy to the end of the frame, so the object's components can still
            // be reached on the next line.
            GameObject.Destroy(mEffectObj);

            // 释放绝对骨骼控制器
            CommonTools.ReleaseComponentsRecursive<BoneAnchor>(mEffectObj);
        }

        public virtual void Attach(GameObject fig)
        {
            mEffectObj.transform.parent = fig.transform;
            mEffectObj.transform.localPosition = Vector3.zero;
            mEffectObj.transform.localRotation = Quaternion.identity;

            if (mEffectObj != null)
            {
                BoneAnchor anchor = mEffectObj.AddComponent<BoneAnchor>();
                if (anchor != null) 
                    anchor.mBoneRoot = fig;
            }

            // GetComponentsInChildren(true) includes the root itself and inactive children.
            foreach (Transform child in mEffectObj.GetComponentsInChildren<Transform>(true))
            {
                BoneAnchor.BindEpNodeBoneEffect(child, fig);
            }
        }
    }
}
