/*
 * Holds MSDK login credentials as protobuf fields 1 to 5 and converts them to and from an
 * '&'-separated key=value string. The nickname and picture URL are URL-escaped in that string.
 */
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
			// Null strings are written as empty strings, so Parse of the result gives empty
			// strings, not null.
			return "type=" + nType + "&openid_type=" + nOpenIdType + "&unique_key=" + lUniqueKey
				+ "&nickname=" + System.Uri.EscapeDataString (strNickName ?? "") + "&pic_url=" + System.Uri.EscapeDataString (strPicUrl ?? "");
		}

		// ToString 的逆过程
		public static MSDKAuthInfo Parse (string text)
		{
			MSDKAuthInfo info = new MSDKAuthInfo ();
			// Values are split at their first '=', while unknown keys and pairs without '=' are
			// skipped. Missing keys keep their defaults, and bad numbers throw. For example,
			// 'type=1&nickname=a%26b' gives nType 1 and strNickName 'a&b'.
			foreach (string pair in text.Split ('&')) {
				int eq = pair.IndexOf ('=');
				if (eq < 0)
					continue;
				string value = pair.Substring (eq + 1);
				switch (pair.Substring (0, eq)) {
				case "type": info.nType = int.Parse (value); break;
				case "openid_type": info.nOpenIdType = int.Parse (value); break;
				case "unique_key": info.lUniqueKey = long.Parse (value); break;
				case "nickname": info.strNickName = System.Uri.UnescapeDataString (value); break;
				case "pic_url": info.strPicUrl = System.Uri.UnescapeDataString (value); break;
				}
			}
			return info;
		}
	}
}
