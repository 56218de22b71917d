namespace MSDK
{
	// 登录鉴权信息, 随登录请求发给服务器
	public class MSDKAuthInfo
	{
		[BaseUtil.ProtoBuf (Index = 1)]
		public int nType;
		[BaseUtil.ProtoBuf (Index = 2)]
		public long lUniqueKey;
		[BaseUtil.ProtoBuf (Index = 3)]
		public string strNickName;
		[BaseUtil.ProtoBuf (Index = 4)]
		public string strPicUrl;
		[BaseUtil.ProtoBuf (Index = 5)]
		public int nOpenIdType;

		public override string ToString ()
		{
			return "type=" + nType + "&openid_type=" + nOpenIdType + "&unique_key=" + lUniqueKey
				+ "&nickname=" + strNickName + "&pic_url=" + strPicUrl;
		}
	}
}
