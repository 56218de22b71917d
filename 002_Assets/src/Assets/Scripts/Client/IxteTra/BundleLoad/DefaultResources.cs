/*
 * Two small records: a bundle loading task holding a virtual bundle path and a cancel flag that
 * starts false, and a default resource entry pairing a name, bundle path and Type.
 */
using System;

namespace IxteTra {
    internal class BundleLoadingTask {
        public string bundle_vpath;
        public bool cancel;

        public BundleLoadingTask(string bundlepath) {
            this.bundle_vpath = bundlepath;
            this.cancel = false;
        }
    }

    public class DefaultResInf {
        public string mResName;
        public string mBundlePath;
        public Type mType;

        public DefaultResInf(string name, string bundlePath, Type type) {
            this.mResName = name;
            this.mBundlePath = bundlePath;
            this.mType = type;
        }
    }
}
