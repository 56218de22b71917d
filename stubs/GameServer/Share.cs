// Stand-in for the game's server: the MSDK requests it passes on (share to one friend, file upload to the
// CDN), answered from the request and the account; an uploaded file is kept on the account.
using System.IO;

public partial class Account
{
    public MemoryStream Upload;     // 正在上传的文件
}

public partial class GameServer
{
    private void RegisterShare()
    {
        // 分享给某个好友: 好友要存在, 回复里是好友的名字
        On<RequestShareToOneFriend>(delegate(Session s, RequestShareToOneFriend req)
        {
            if (s.Account.Role == null || req.content == null || !PlayerExists(req.content.player_id))
                return new ReplyShareToOneFriend { nRet = ERROR_NOT_FOUND };
            return new ReplyShareToOneFriend { msg = CardOf(req.content.player_id).name };
        });
        // 分段上传: offset 0 开始新文件, 之后每段接在已收到的后面; 收齐后回复文件地址
        On<RequestUploadFile>(delegate(Session s, RequestUploadFile req)
        {
            if (req.offset == 0)
                s.Account.Upload = new MemoryStream();
            if (s.Account.Upload == null || req.data == null || req.offset != s.Account.Upload.Length || req.offset + req.data.Length > req.total)
                return new ReplyUploadFile { nRet = ERROR_NOT_FOUND };
            s.Account.Upload.Write(req.data, 0, req.data.Length);
            ReplyUploadFile r = new ReplyUploadFile { recive_size = (int)s.Account.Upload.Length };
            if (r.recive_size == req.total)
                r.msg = "upload/" + s.Account.AccountId;
            return r;
        });
    }
}
