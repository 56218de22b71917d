/*
 * Plain data types for an SDK bridge: a token record whose fields carry BaseUtil.ProtoBuf indexes,
 * a key/value pair, share, payment and relation results, a payment request, recharge rate info and
 * a person profile. The types have no methods, so all filling and reading of the fields happens in
 * calling code.
 */
using System;
using System.Collections.Generic;

namespace MSDK
{
#pragma warning disable 169
#pragma warning disable 649
#pragma warning disable IDE1006
#pragma warning restore  169
#pragma warning restore  649

	public class MSDKTokenInfo
	{
		/// <summary>
		/// Each field has its own Index (1, 2, 3) on the BaseUtil.ProtoBuf attribute, so keep the
		/// indexes distinct when adding or reordering fields.
		/// </summary>
		[BaseUtil.ProtoBuf (Index = 1)]
		public int type;
		[BaseUtil.ProtoBuf (Index = 2)]
		public string value;
		[BaseUtil.ProtoBuf (Index = 3)]
		public long expiration;
	}

	public class MSDKKVPair
	{
		public string key;
		public string value;
	}

	public class MSDKShareRet
	{
		public int platform;
        /// <summary>
        /// This flag is typed as eFlag, while MSDKRelationRet.flag is a plain int, so the two
        /// results are not compared the same way.
        /// </summary>
        public eFlag flag;
		public string desc;
	}

	public class IAPPayRequestInfo
	{
		public string openId;
		public string openKey;
		public string session_id;
		public string session_type;
		public string payItem;
		public string productId;
		public string pf;
		public string pfKey;
		public bool isDepositGameCoin;
		public int productType;
		public int quantity;
		public string zoneId;

		public string varItem;


	}

    public class IAPMpInfo {
        /// <summary>
        /// All rates, amounts and times here are strings, so callers must parse them before doing
        /// arithmetic or comparing dates.
        /// </summary>
        public string rate;//兑换比
        public List<string> mplist;//米币面值列表
        public List<string> mpValueList;//充值获得米币列表
        public List<string> mpPresentList;//首充赠送米点列表
        public string first_present_count;//首充赠送数量
        public string beginTime;//首充活动开始时间
        public string endTime;//首充活动结束时间
    }

    public class MSDKPaymentRet {
        public int resultCode;
        public int realSaveNum;
        public int payChannel;
        public int payState;
        public int provideState;
        public string resultMsg;
        public string extendInfo;
    }

	public class MSDKPersonInfo
	{
		public string nickName;
		public string openId;
		public string gender;
		public string pictureSmall;
		public string pictureMiddle;
		public string pictureLarge;
		public string provice;
		public string city;
		public bool isFriend;
		public int distance;
		public string lang;
		public string country;
	}

	public class MSDKRelationRet
	{
		public int flag;
		public string desc;
		/// <summary>
		/// The persons list starts as null until it is assigned, so check it before iterating an
		/// empty result.
		/// </summary>
		public List<MSDKPersonInfo> persons;
		public string extInfo;
	}
}
