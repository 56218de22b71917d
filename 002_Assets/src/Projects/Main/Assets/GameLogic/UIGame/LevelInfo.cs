// 关卡信息（由关卡文件解析）
public class LevelInfo
{
}
