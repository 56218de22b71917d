// 好友
public class FriendsInfo
{
    /// <summary>
    /// User id held as an int, unlike ModelManager's long account ids.
    /// </summary>
    public int mUid;
    public string mNickName;
}
