/// <summary>
/// Initializes character info from a MobileCharInfo, reads it back as CharInfoLogic, and sets VIP
/// levels.
/// </summary>
public interface IChar
{
    CharInfoLogic GetCharInfo();

    void InitCharInfo(MobileCharInfo inf);

    void SetQQVIP(int qq_vip);
    void SetWXVIP(int wx_vip);   
}

public class CharInfoLogic
{
}
