/*
 * Plain data types for bundle contents: string tags naming resource kinds, key-value pairs,
 * material records with shader and parameters, and item records that tie a name, path and type
 * string to materials, extern references and user data. BundleDescHelper has no members.
 */
namespace IxteTra
{
    public class ResourceTypeTag
    {
        public const string Resource_StaticMesh = "Resource_StaticMesh";
        public const string Resource_SkinnedMesh = "Resource_SkinnedMesh";
        public const string Resource_Animation = "Resource_Animation";
        public const string Resource_Particle_Legacy = "Resource_Particle_Legacy";
        public const string Resource_Particle_System = "Resource_Particle_System";
        public const string Resource_Prefab = "Resource_Prefab";
        public const string Resource_Material = "Resource_Material";
        public const string Resource_Shader = "Resource_Shader";
        public const string Resource_Texture = "Resource_Texture";
        public const string Resource_TxtAsset = "Resource_TxtAsset";
        public const string Resource_Sound = "Resource_Sound";
    }

    public class Pair
    {
        public string mKey;
        public string mValue;

        public Pair(string Key, string Value)
        {
            mKey = Key;
            mValue = Value;
        }
    }

    public class MatInfo
    {
        public string mName;
        public string mMatPath;
        public string mOwnerName;
        public int mIndex;
        public Pair[] mParams;
        public string mShaderName;
        public string mShaderPath;
    }

    public class BundleItemInfo
    {
        public string mName;
        public string mPath;
        public string mType;
        public MatInfo[] mMats;
        public Pair[] mExterns;
        public Pair[] mUserData;
    }

    public class BundleDescHelper
    {
    }
}
