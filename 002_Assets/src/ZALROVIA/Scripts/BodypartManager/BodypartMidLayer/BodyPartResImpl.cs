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

        public void MakeReserve()
        {
        }

        public override void Release()
        {
        }
    }
}
