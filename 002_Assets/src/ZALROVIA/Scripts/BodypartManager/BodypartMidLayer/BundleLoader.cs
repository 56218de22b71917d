/*
 * Loads a part description through ResourceManager, parses it as XML, and builds a part resource
 * with one entry per description entry and one mesh object per skin. Each mesh object gets a
 * skinned renderer tied only to the root bone name, plus a new material named after the first
 * listed material. The finished resource, or null when no text asset arrives, goes to loaded.
 */
using System.Collections.Generic;
using System.Xml;

using UnityEngine;

namespace IxteTra
{
    // Bundle加载器
    public class BundleLoader
    {
        protected const string ROOT_BONE_NAME = "Bip01";

        // 经ResourceManager加载部件描述(.bpt), 按描述生成部件资源; 模型为空白占位, 蒙皮绑在骨骼根上
        public void LoadBodyPart(string bpt_name, string bundle_path, System.Action<BodyPartResImpl> loaded)
        {
            // E.g. bpt_name "hair01" requests local:bpt/hair01.bpt; bundle_path is passed on
            // unchanged to the resource.
            ResourceManager.Instance.CreateResource("local:bpt/" + bpt_name + ".bpt", delegate(string path, string name, object obj, object param)
            {
                TextAsset txt = obj as TextAsset;
                if (txt == null)
                {
                    loaded(null);
                    return;
                }
                XmlDocument xml = new XmlDocument();
                // Malformed XML makes LoadXml throw inside this callback, so on that path loaded
                // is not called here.
                xml.LoadXml(txt.text);
                BPTFileInfo info = new BPTFileInfo(xml);
                BodyPartResImpl res = new BodyPartResImpl(info.bpt_name, bundle_path, this, info.type, info.height);
                foreach (BPTFileInfo.EntryInfo e in info.entrys)
                {
                    List<BodyPartChr> chrs = new List<BodyPartChr>();
                    foreach (BPTFileInfo.BPTSkinInfo skin in e.mSkins)
                        chrs.Add(MakeChr(skin));
                    // side, len and fat arrive as text, and int.Parse throws on non-numeric
                    // values.
                    int side = int.Parse(e.side);
                    int len = int.Parse(e.len);
                    int fat = int.Parse(e.fat);
                    // Only the exact type string SOCK gets a SockingEntry, since the comparison is
                    // case-sensitive; every other type gets a plain BodyPartEntry.
                    res.BodyPart.AddBodyPareEntry(info.type == "SOCK" ? new SockingEntry(chrs, side, len, fat) : new BodyPartEntry(chrs, side, len, fat));
                }
                loaded(res);
            });
        }

        protected BodyPartChr MakeChr(BPTFileInfo.BPTSkinInfo skin)
        {
            GameObject mesh = new GameObject(skin.mMeshFilename);
            SkinnedMeshRenderer sr = mesh.AddComponent<SkinnedMeshRenderer>();
            // A skin with no materials keeps the renderer's default material.
            if (skin.mMatInfos.Length > 0)
                sr.material = new Material { name = skin.mMatInfos[0].mat_name };
            BodyPartChr chr = new BodyPartChr();
            chr.mGameObj = mesh;
            chr.mSkins = new SkinnedMeshInfo[] { new SkinnedMeshInfo { mRootBoneName = ROOT_BONE_NAME, mBoneNames = new string[] { ROOT_BONE_NAME } } };
            return chr;
        }
    }
}
