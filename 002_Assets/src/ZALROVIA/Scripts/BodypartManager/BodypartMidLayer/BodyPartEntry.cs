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
            mChrs = chrs.ToArray();
            side = _side;
            length = _len;
            fatness = _fat;
        }

        public virtual void setActive(bool b)
        {
        }

        public virtual void Attach(GameObject a)
        {
        }

        public virtual void Detach()
        {
        }

        public virtual void Release()
        {
        }
    }

    public partial class SockingEntry : BodyPartEntry
    {
        protected Material mStockMaterial;

        public SockingEntry(List<BodyPartChr> chrs, int _side, int _len, int _fat)
            : base(chrs, _side, _len, _fat)
        {
        }

        public override void Release()
        {
        }
    }
}
