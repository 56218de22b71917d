/*
 * Resource wrapper that creates and owns one BodyPartImpl. On Release, a reserved part is only
 * detached and stays intact, while an unreserved one is released together with its entries.
 */
namespace IxteTra
{
    public class BodyPartResImpl : BodyPartRes
    {
        protected BodyPartImpl mOrgBodyPart;
        protected BundleLoader mBundleLoader;
        protected string mBundlePath;

        public BodyPartResImpl(string _name, string _bundlepath, BundleLoader loader, string _type, int _h)
        {
            mBundlePath = _bundlepath;
            mBundleLoader = loader;
            mOrgBodyPart = new BodyPartImpl(_name, _type, _h);
        }

        protected bool mReserved;

        public BodyPartImpl BodyPart
        {
            get { return mOrgBodyPart; }
        }

        // 常驻: 释放时保留部件
        public void MakeReserve()
        {
            mReserved = true;
        }

        public override void Release()
        {
            if (mReserved)
                mOrgBodyPart.Detach();
            else
                mOrgBodyPart.Release();
        }
    }
}
