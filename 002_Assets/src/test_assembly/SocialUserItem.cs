/// <summary>
/// Plain record for one social list user, with no constructor: ids, avatar, distance, heart-sending
/// state, and diamond and gold counts.
/// </summary>
public class SocialUserItem
{
	public long Id;
	public string Name;
	public string HeadImageUrl;
	public AvatarInfo UserInfo;
	public int BonusType;
	public int Distance;
	public int Hot;
	public bool IsAcceptHeart;
	public BaseUtil.time_t NextSendHeartTime;
	public int FriendType;
	public int Level;
	public int Tree;
	public int Diamond;
	public int Gold;
}
