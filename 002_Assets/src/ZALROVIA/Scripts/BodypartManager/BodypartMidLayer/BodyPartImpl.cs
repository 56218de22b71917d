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
        protected int mMaxLen;

        public BodyPartImpl(string _name, string _type, int height)
        {
            mBptName = _name;
            mBptType = _type;
            mHeight = height;
            mActiveEntrys = new List<tEntryPair>();
            mEntrys = new List<BodyPartEntry>();
        }

        public void Attach(AvatarImpl parent)
        {
        }

        public void Detach()
        {
        }

        public virtual void Release()
        {
        }

        public virtual void AddBodyPareEntry(BodyPartEntry new_entry)
        {
        }

        public virtual void PushActiveEntry(int _side, int _len)
        {
        }

        public virtual void FlushUpdatedEntry()
        {
        }

        public virtual void SetDiffuseColorFactor(Vector4 fc1, Vector4 fc2)
        {
        }

        public virtual void SetSkinColor(Vector4 color)
        {
        }
    }
}
