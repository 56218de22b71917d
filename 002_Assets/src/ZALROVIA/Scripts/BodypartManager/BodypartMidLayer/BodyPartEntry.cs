/*
 * One variant of a body part: an entry holds its game objects (chrs) with their skin info, plus
 * side, length and fatness tags. Entries are shown or hidden as a group, parented to a figure on
 * Attach, unparented with cleared bones on Detach, and destroyed on Release. SockingEntry also
 * keeps its first renderer's material so that other parts can wear it.
 */
using System.Collections.Generic;

using UnityEngine;

namespace IxteTra
{
    public class BodyPartChr
    {
        public GameObject mGameObj;
        public SkinnedMeshInfo[] mSkins;
    }

    public class BodyPartEntry
    {
        public int side;
        public int length;
        public int fatness;
        protected bool mActive;
        protected BodyPartChr[] mChrs;
        protected GameObject mAttachTo;

        public BodyPartEntry(List<BodyPartChr> chrs, int _side, int _len, int _fat)
        {
            // The list is copied into an array, so later changes to the caller's list do not reach
            // the entry.
            mChrs = chrs.ToArray();
            side = _side;
            length = _len;
            fatness = _fat;
        }

        public BodyPartChr[] Chrs
        {
            get { return mChrs; }
        }

        public virtual void setActive(bool b)
        {
            mActive = b;
            foreach (BodyPartChr chr in mChrs)
                chr.mGameObj.SetActive(b);
        }

        // 挂到角色上
        public virtual void Attach(GameObject fig)
        {
            mAttachTo = fig;
            foreach (BodyPartChr chr in mChrs)
                chr.mGameObj.transform.parent = fig.transform;
        }

        // 从角色上取下, 解除骨骼绑定
        public virtual void Detach()
        {
            mAttachTo = null;
            foreach (BodyPartChr chr in mChrs)
            {
                chr.mGameObj.transform.parent = null;
                SkinnedMeshRenderer sr = chr.mGameObj.GetComponent<SkinnedMeshRenderer>();
                if (sr != null)
                {
                    sr.rootBone = null;
                    // Clearing the bones stops the mesh from following the skeleton it was bound
                    // to.
                    sr.bones = new Transform[0];
                }
            }
        }

        public virtual void Release()
        {
            // Detach runs first, so the objects leave the figure before they are destroyed.
            Detach();
            foreach (BodyPartChr chr in mChrs)
                Object.Destroy(chr.mGameObj);
        }
    }

    public partial class SockingEntry : BodyPartEntry
    {
        protected Material mStockMaterial;

        public SockingEntry(List<BodyPartChr> chrs, int _side, int _len, int _fat)
            : base(chrs, _side, _len, _fat)
        {
            // 袜子的材质: 替换其它部件上的丝袜材质
            SkinnedMeshRenderer sr = mChrs.Length > 0 ? mChrs[0].mGameObj.GetComponent<SkinnedMeshRenderer>() : null;
            if (sr != null)
                mStockMaterial = sr.material;
        }

        public Material StockMaterial
        {
            get { return mStockMaterial; }
        }

        public override void Release()
        {
            Object.Destroy(mStockMaterial);
            mStockMaterial = null;
            base.Release();
        }
    }
}
