using System.Collections.Generic;

namespace IxteTra {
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
    }
}
