/*
 * One request to load a named resource of a given Type from a bundle path. Its cancel flag starts
 * false.
 */
using System;

namespace IxteTra {
    public class ResourceLoadingTask {
        public string bundle_vpath;
        public string resource_name;
        public Type resource_type;
        public bool cancel;

        public ResourceLoadingTask(string budvurl, string res_name, Type type) {
            this.bundle_vpath = budvurl;
            this.resource_name = res_name;
            this.resource_type = type;
            this.cancel = false;
        }
    }
}
