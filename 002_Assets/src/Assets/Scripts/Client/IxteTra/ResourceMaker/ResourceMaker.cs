namespace IxteTra {
    // 由解析后的资源描述生成资源
    public class ResourceMaker {
    }
}
