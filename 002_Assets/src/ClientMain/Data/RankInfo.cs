/*
 * One row of a ranking list as a numbered BaseUtil.ProtoBuf record. It carries player identity,
 * score, Ranking and level, and heart and challenge state. It also carries values that only some
 * boards use, such as DressRank, StationId and the two station star counts.
 */
using BaseUtil;

public class RankInfo
   {
   [BaseUtil.ProtoBuf(Index = 1)]
   public string PlayerName;

   [BaseUtil.ProtoBuf(Index = 2)]
   public int PlayerSex;

   [BaseUtil.ProtoBuf(Index = 3)]
   public string HeadImage;

   [BaseUtil.ProtoBuf(Index = 4)]
   public int Score;

   /// <summary>
   /// IsAcceptHeart goes with the time_t NextSendHeartTime below.
   /// </summary>
   [BaseUtil.ProtoBuf(Index = 5)]
   public bool IsAcceptHeart;

   //给你够爱心的冷却时间
   [BaseUtil.ProtoBuf(Index = 6)]
   public BaseUtil.time_t NextSendHeartTime;

   [BaseUtil.ProtoBuf(Index = 7)]
   public long PlayerID;

   //排名
   [BaseUtil.ProtoBuf(Index = 8)]
   public int Ranking;

   //是否接受挑战，只有在周挑战排行榜里才有用
   [BaseUtil.ProtoBuf(Index = 9)]
   public bool IsAcceptChallenge;


   //挑战按钮状态，只有在周挑战排行榜里才有用
   [BaseUtil.ProtoBuf(Index = 10)]
   public int ChaBtnStatus;


   //玩家等级
   [BaseUtil.ProtoBuf(Index = 11)]
   public int PlayerLevel;


   //今日舞姬榜排名
   [BaseUtil.ProtoBuf(Index = 12)]
   public int DressRank;

   //舞姬等级
   [BaseUtil.ProtoBuf(Index = 13)]
   public string DressLevel;

   //闯关榜的关卡索引
   [BaseUtil.ProtoBuf(Index = 14)]
   public int StationId;

   //闯关榜的进度星数
   [BaseUtil.ProtoBuf(Index = 15)]
   public int WholeStationNum;

   //闯关榜的周挑战进度星数
   [BaseUtil.ProtoBuf(Index = 16)]
   public int WeekStationNum;

   [BaseUtil.ProtoBuf(Index = 17)]
   public bool IsPlatformFrd;

   /// <summary>
   /// The block comment after this field lists the ChaBtnStatus values, read one way for the
   /// player's own row and another way for someone else's row.
   /// </summary>
   [BaseUtil.ProtoBuf(Index = 18)]
   public int FdContactType;
   

   //我方
   /*
       ChaBtnStatus:
       0：可被挑战
       1：今天被挑战过了
       2：今天被挑战过了
   */

   //对方
   /*
       ChaBtnStatus:
       0：可挑战
       1：已挑战
       2：需要购买挑战次数
   */
   }
