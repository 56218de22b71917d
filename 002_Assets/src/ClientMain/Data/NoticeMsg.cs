/*
 * One notice with a long id, a title and content. PopingWindowinfo nests the PopingNoticeMsg
 * pop-up record, read together with the IsNeedLoginPop int.
 */
using BaseUtil;

public class NoticeItemMsg
   {
   [BaseUtil.ProtoBuf(Index = 1)]
   public long NoticeId;

   [BaseUtil.ProtoBuf(Index = 2)]
   public string NoticeTitle;

   [BaseUtil.ProtoBuf(Index = 3)]
   public string NoticeContent;

   [BaseUtil.ProtoBuf(Index = 4)]
   public int IsNeedLoginPop;

   //if IsNeedLoginPop == 1
   [BaseUtil.ProtoBuf(Index = 5)]
   public PopingNoticeMsg PopingWindowinfo;
   }
