/*
 * A body part made of entries that differ by side and length. Callers push the (side, length)
 * pairs to show; FlushUpdatedEntry then activates only the entries whose pair was pushed and
 * clears the list. Attach and Detach move all entries onto or off the parent avatar's figure, with
 * Detach reporting back to the parent. The colour setters write shader vectors on every renderer
 * under every entry.
 */
using System.Collections.Generic;

using UnityEngine;

namespace IxteTra
{
    public class BodyPartImpl : IBodyPart
    {
        public const int BPT_NEGATIVE = -1;
        public const int BPT_SIDE_MID = 0;
        public const int BPT_SIDE_LEFT = 1;
        public const int BPT_SIDE_RIGHT = 2;
        public const int BPT_FATNESS_THIN = 0;
        public const int BPT_FATNESS_FAT = 1;
        public const int BPT_LENGTH_0 = 0;
        public const int BPT_LENGTH_1 = 1;
        public const int BPT_LENGTH_2 = 2;
        public const int BPT_LENGTH_3 = 3;
        public const int BPT_LENGTH_4 = 4;

        /// <summary>
        /// Default struct equality compares both fields, so List.Contains matches a new pair (1, 2)
        /// against a stored (1, 2).
        /// </summary>
        protected struct tEntryPair
        {
            public int side;
            public int len;

            public tEntryPair(int s, int l)
            {
                side = s;
                len = l;
            }
        }

        protected List<tEntryPair> mActiveEntrys;
        protected List<BodyPartEntry> mEntrys;
        protected string mBptType;
        protected string mBptName;
        protected AvatarImpl mParent;
        protected int mHeight;
        /// <summary>
        /// The largest length added so far, starting from 0.
        /// </summary>
        protected int mMaxLen;

        public BodyPartImpl(string _name, string _type, int height)
        {
            mBptName = _name;
            mBptType = _type;
            mHeight = height;
            mActiveEntrys = new List<tEntryPair>();
            mEntrys = new List<BodyPartEntry>();
        }

        public string BptType
        {
            get { return mBptType; }
        }

        public List<BodyPartEntry> GetEntrys()
        {
            return mEntrys;
        }

        public void Attach(AvatarImpl parent)
        {
            mParent = parent;
            foreach (BodyPartEntry entry in mEntrys)
                entry.Attach(parent.FigInstance);
        }

        public void Detach()
        {
            foreach (BodyPartEntry entry in mEntrys)
                entry.Detach();
            // The parent is notified so it can clear its slot, and it is then forgotten, so a
            // second Detach does not notify it again.
            if (mParent != null)
                mParent.OnBodyPartDetached(this);
            mParent = null;
        }

        public virtual void Release()
        {
            // Each entry's Release detaches it again and destroys its objects, and both lists are
            // emptied afterwards.
            Detach();
            foreach (BodyPartEntry entry in mEntrys)
                entry.Release();
            mEntrys.Clear();
            mActiveEntrys.Clear();
        }

        public virtual void AddBodyPareEntry(BodyPartEntry new_entry)
        {
            mEntrys.Add(new_entry);
            // Example: adding entries with lengths 2 and then 1 leaves mMaxLen at 2.
            if (new_entry.length > mMaxLen)
                mMaxLen = new_entry.length;
        }

        // 标记下次刷新时显示的条目
        public virtual void PushActiveEntry(int _side, int _len)
        {
            mActiveEntrys.Add(new tEntryPair(_side, _len));
        }

        // 显示标记过的条目, 隐藏其余的
        public virtual void FlushUpdatedEntry()
        {
            foreach (BodyPartEntry entry in mEntrys)
                entry.setActive(mActiveEntrys.Contains(new tEntryPair(entry.side, entry.length)));
            // Cleared so that the next flush starts empty; a flush with nothing pushed hides every
            // entry.
            mActiveEntrys.Clear();
        }

        public virtual void SetDiffuseColorFactor(Vector4 fc1, Vector4 fc2)
        {
            foreach (Renderer r in Renderers())
            {
                // Reading r.material gives each renderer its own instance, and inactive children
                // are included by GetComponentsInChildren(true).
                r.material.SetVector("_DiffuseFactor1", fc1);
                r.material.SetVector("_DiffuseFactor2", fc2);
            }
        }

        public virtual void SetSkinColor(Vector4 color)
        {
            foreach (Renderer r in Renderers())
                r.material.SetVector("_SkinColor", color);
        }

        protected List<Renderer> Renderers()
        {
            List<Renderer> list = new List<Renderer>();
            foreach (BodyPartEntry entry in mEntrys)
                foreach (BodyPartChr chr in entry.Chrs)
                    list.AddRange(chr.mGameObj.GetComponentsInChildren<Renderer>(true));
            return list;
        }
    }
}
