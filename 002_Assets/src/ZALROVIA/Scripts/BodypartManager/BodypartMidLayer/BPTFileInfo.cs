using System.Xml;

namespace IxteTra
{
    public class BPTFileInfo
    {
        public class BPTMatInfo
        {
            public string owner_mesh;
            public string mat_name;
            public string mat_path;
        }

        public class BPTSkinInfo
        {
            public string mMeshFilename;
            public BPTMatInfo[] mMatInfos;
        }

        public class EntryInfo
        {
            public string side;
            public string len;
            public string fat;
            public string type;
            public BPTSkinInfo[] mSkins;
        }

        public string type;
        public string bpt_name;
        public string gender;
        public int height;
        public EntryInfo[] entrys;
        public bool strippedbody;

        public BPTFileInfo(XmlDocument bpt_xml)
        {
        }
    }
}
