/*
 * Two mail records with numbered BaseUtil.ProtoBuf fields. MailPanelMsg holds int counts for the
 * mail panel. MailItemMsg describes one mail with its sender, content, gift icon name and count,
 * its type codes and a time_t receive time.
 */
using BaseUtil;

public class MailPanelMsg
{
   [BaseUtil.ProtoBuf(Index = 1)]
   public int FriendsMailCount;

   /// <summary>
   /// isNewNotice is declared int, not bool, unlike the flag fields of the other message classes.
   /// </summary>
   [BaseUtil.ProtoBuf(Index = 2)]
   public int isNewNotice;

   [BaseUtil.ProtoBuf(Index = 3)]
   public int SysTemMailCounts;
   
   [BaseUtil.ProtoBuf(Index = 4)]
   public int staminaCounts;
   
   [BaseUtil.ProtoBuf(Index = 5)]
   public int GoldCounts;
   
   [BaseUtil.ProtoBuf(Index = 6)]
   public int DiamondsCounts;

   //好友亲密度
   [BaseUtil.ProtoBuf(Index = 7)]
   public int FriendshipPoint;
   
   //隐藏邮件
   [BaseUtil.ProtoBuf(Index = 8)]
   public int FsPointMailNum;

}


public class MailItemMsg
   {
   /// <summary>
   /// The mail and player ids are long; every other number in this class is int.
   /// </summary>
   [BaseUtil.ProtoBuf(Index = 1)]
   public long MailMsgId;

   [BaseUtil.ProtoBuf(Index = 2)]
   public string PlayerName;

   [BaseUtil.ProtoBuf(Index = 3)]
   public int PlayerSex;

   [BaseUtil.ProtoBuf(Index = 4)]
   public string HeadImage;

   [BaseUtil.ProtoBuf(Index = 5)]
   public long PlayerId;

   [BaseUtil.ProtoBuf(Index = 6)]
   public string MailContent;

   [BaseUtil.ProtoBuf(Index = 7)]
   public string MailGiftsIconName;


   //邮件收到时间
   [BaseUtil.ProtoBuf(Index = 8)]
   public BaseUtil.time_t mailReceiveTime;
   
   //道具个数
   [BaseUtil.ProtoBuf(Index = 9)]
   public int MailGiftsCounts;
   
   //道具类型
   [BaseUtil.ProtoBuf(Index = 10)]
   public int MailItemType;

   //区分邮件系统道具类型是体力，钻石或金币
   [BaseUtil.ProtoBuf(Index = 11)]
   public int MailRewardType;
   
   //好友关系类型
   [BaseUtil.ProtoBuf(Index = 12)]
   public int FdContactType;
   }
