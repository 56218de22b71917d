// Stand-in for the game's server: rare clothes' star break-through (start, speed up, finish), each star's
// break data from ServerData.json, the running break kept on the account's item.
using System;
using System.Collections.Generic;
using System.Text.Json;

public partial class GameServer
{
    public const int ERROR_NOT_FINISHED = 7;

    // 每个星级一项: 该项的 break_data 是升到这一星的突破
    private List<ItemStarInfo> StarInfo(int typeId)
    {
        JsonElement stars;
        if (!Data.GetProperty("rare_cloth_stars").TryGetProperty(typeId.ToString(), out stars))
            return new List<ItemStarInfo>();
        return JsonSerializer.Deserialize<List<ItemStarInfo>>(stars.GetRawText(), sJson);
    }

    // 升到下一星的突破数据, 已满星时为 null
    private ItemBreakData NextBreak(Item item)
    {
        List<ItemStarInfo> stars = StarInfo(item.type_id);
        return item.star < stars.Count ? stars[item.star].break_data : null;
    }

    private void RegisterRareStars()
    {
        // 开始突破: 花 break_price, 记下开始时间
        On<RequestPromoteStarLevel>(delegate(Session s, RequestPromoteStarLevel req)
        {
            ReplyPromoteStarLevel r = new ReplyPromoteStarLevel();
            Item item = s.Account.RareClothes.Find(i => i.type_id == req.id);
            ItemBreakData next = item != null ? NextBreak(item) : null;
            if (item == null)
                r.nRet = ERROR_NOT_FOUND;
            else if (next == null || item.promote_time != null)
                r.nRet = ERROR_ALREADY_DONE;
            else if (!Pay(s.Account, next.break_price, next.break_price_type))
                r.nRet = ERROR_NOT_ENOUGH_GOLD;
            else
                item.promote_time = new BaseUtil.time_t(DateTime.UtcNow);
            r.item = item;
            r.game_money = s.Account.Role != null ? s.Account.Role.game_money : 0;
            r.diamond = s.Account.Role != null ? s.Account.Role.diamond : 0;
            return r;
        });
        // 加速: 花 accelerate_price, 立即升星
        On<RequestAccelPromoteStarLevel>(delegate(Session s, RequestAccelPromoteStarLevel req)
        {
            ReplyAccelPromoteStarLevel r = new ReplyAccelPromoteStarLevel();
            Item item = s.Account.RareClothes.Find(i => i.type_id == req.id);
            ItemBreakData next = item != null ? NextBreak(item) : null;
            if (item == null || item.promote_time == null)
                r.nRet = ERROR_NOT_FOUND;
            else if (!Pay(s.Account, next.accelerate_price, next.accelerate_price_type))
                r.nRet = ERROR_NOT_ENOUGH_GOLD;
            else
                FinishBreak(item);
            r.item = item;
            r.game_money = s.Account.Role != null ? s.Account.Role.game_money : 0;
            r.diamond = s.Account.Role != null ? s.Account.Role.diamond : 0;
            return r;
        });
        // 查询: 突破时间到了才升星
        On<RequestQuerryPromoteStarFinish>(delegate(Session s, RequestQuerryPromoteStarFinish req)
        {
            ReplyQuerryPromoteStarFinish r = new ReplyQuerryPromoteStarFinish();
            Item item = s.Account.RareClothes.Find(i => i.type_id == req.id);
            if (item == null || item.promote_time == null)
                r.nRet = ERROR_NOT_FOUND;
            else if (item.promote_time.dTime.AddSeconds(NextBreak(item).break_time) > DateTime.UtcNow)
                r.nRet = ERROR_NOT_FINISHED;
            else
                FinishBreak(item);
            r.item = item;
            return r;
        });
    }

    private static void FinishBreak(Item item)
    {
        item.star++;
        item.promote_time = null;
    }
}
