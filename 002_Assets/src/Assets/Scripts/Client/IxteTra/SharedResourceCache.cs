namespace IxteTra {
    public class ActionCache : SharedResourceCache<ActionResource> {
        public ActionCache() {
        }
    }
}
