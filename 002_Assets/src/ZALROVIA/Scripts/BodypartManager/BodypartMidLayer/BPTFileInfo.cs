/*
 * Reads a body-part XML description into plain fields. Root attributes give the type, name,
 * gender, height and strippedbody, and nested entry, skin and mat elements become arrays in
 * document order.
 */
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

        // <bpt type name gender height strippedbody><entry side len fat type><skin mesh><mat owner name path/>
        public BPTFileInfo(XmlDocument bpt_xml)
        {
            XmlElement root = bpt_xml.DocumentElement;
            type = root.GetAttribute("type");
            bpt_name = root.GetAttribute("name");
            gender = root.GetAttribute("gender");
            // TryParse leaves height at 0 when the attribute is missing or not an integer; for
            // example, "" gives 0.
            int.TryParse(root.GetAttribute("height"), out height);
            // The comparison is exact and case-sensitive, so "True" reads as false.
            strippedbody = root.GetAttribute("strippedbody") == "true";

            // The relative XPath matches only direct entry children; skins and mats are likewise
            // read only from their own parent element.
            XmlNodeList entry_nodes = root.SelectNodes("entry");
            entrys = new EntryInfo[entry_nodes.Count];
            for (int i = 0; i < entrys.Length; ++i)
            {
                XmlElement e = (XmlElement)entry_nodes[i];
                // Attributes are kept as strings, and missing ones read as empty.
                entrys[i] = new EntryInfo { side = e.GetAttribute("side"), len = e.GetAttribute("len"), fat = e.GetAttribute("fat"), type = e.GetAttribute("type") };
                XmlNodeList skin_nodes = e.SelectNodes("skin");
                entrys[i].mSkins = new BPTSkinInfo[skin_nodes.Count];
                for (int j = 0; j < skin_nodes.Count; ++j)
                {
                    XmlElement s = (XmlElement)skin_nodes[j];
                    XmlNodeList mat_nodes = s.SelectNodes("mat");
                    BPTMatInfo[] mats = new BPTMatInfo[mat_nodes.Count];
                    for (int k = 0; k < mats.Length; ++k)
                    {
                        XmlElement m = (XmlElement)mat_nodes[k];
                        mats[k] = new BPTMatInfo { owner_mesh = m.GetAttribute("owner"), mat_name = m.GetAttribute("name"), mat_path = m.GetAttribute("path") };
                    }
                    entrys[i].mSkins[j] = new BPTSkinInfo { mMeshFilename = s.GetAttribute("mesh"), mMatInfos = mats };
                }
            }
        }
    }
}
