using System.Collections.Generic;

namespace IxteTra {
    /// <summary>
    /// Descriptions produced by parsing a 3D avatar: bone entries, and per-renderer material
    /// entries that the comparer below orders by mIndex.
    /// </summary>
    public class ParsedBoneDesc {
        public string mBoneName;
        public string mGameObjectName;
        public string mSkinnedMeshName;
        public bool mRoot;
    }

    public class ParsedRendererMaterialDesc {
        public ParsedMaterialDesc mMatDesc;
        public string mOwner;
        public bool mLocal;
        public int mIndex;
    }

    partial class ParsedRendererMaterialDescComper : System.Collections.Generic.IComparer<ParsedRendererMaterialDesc> {
        public ParsedRendererMaterialDescComper() {
        }

        // 按材质序号排列
        public int Compare(ParsedRendererMaterialDesc x, ParsedRendererMaterialDesc y) {
            // Sorts ascending, so entries with indices 2, 0, 1 come out 0, 1, 2. Equal indices
            // return 0, so List.Sort may leave ties in any order, and a null entry throws when
            // mIndex is read.
            return x.mIndex.CompareTo(y.mIndex);
        }
    }
}
