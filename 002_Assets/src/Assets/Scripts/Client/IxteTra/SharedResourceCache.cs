/*
 * Both classes are empty. ActionCache only fixes the type argument to ActionResource.
 */
namespace IxteTra {
    // 按名字共享的资源缓存
    public class SharedResourceCache<T> {
    }

    public class ActionCache : SharedResourceCache<ActionResource> {
        public ActionCache() {
        }
    }
}
