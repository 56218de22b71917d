/*
 * Concrete switch commands, each preparing one target before the switch. Each SendRequest first
 * stores the ready callback, because some replies arrive synchronously, such as DressUI's cached
 * list or Prepare's direct call. It then runs the target's prerequisite requests and calls
 * TriggerReadyToSwitchCallback when they finish. Classes that check the reply send failures
 * through ReportError, while several trigger on any reply without checking it. Each ShowErrorInfo
 * forwards to UIHelper.AlertSwitchError.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

	partial class UISwitchCmd_Empty : UISwitchCmd
	{
		/// <summary>
		/// Has no prerequisite, so it is ready at once, inside SendRequest.
		/// </summary>
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			TriggerReadyToSwitchCallback();
		}

		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_Prepare : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			// Called directly with empty arguments, none of which are read.
			OnInviteListGeted("", null, null, null);
		}

		void OnInviteListGeted(string tips, List<MobilePlayerInvitePartnerInfo> data, CachInvitePartnerData cach_data, object param)
		{
			// Payment status is fetched only when none is held yet, and the switch waits for that
			// reply.
			if (DataManager.Instance.PA_payment_status.Count == 0)
			{
				CallCenter.Instance.PAGetPaymentStatus(TriggerReadyToSwitchCallback);
			}
			else
			{
				TriggerReadyToSwitchCallback();
			}
		}

		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_Astrology : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			PlayerFriendData.Instance.GetRewardListFromServer(GetFriendRewardListCallBack);
		}

        void GetFriendRewardListCallBack(int errCode, bool noTypeOpen)
		{
            // FRIEND_HELP_ALREADY_SEND counts as success here.
            if (errCode == (int)ERROR_CODE.SUCCESS || errCode == (int)ERROR_CODE.FRIEND_HELP_ALREADY_SEND)
			{
				// With noTypeOpen a message box is shown instead, and neither of its buttons
				// triggers the switch; confirming opens the tips widget with a StringManager text.
				if (noTypeOpen)
				{
					ECMsgBox.Instance.Show("MessageBox1080", delegate()
					{
						RegionAuthDatas.TipsShowWidget.OpenAndSetText(StringManager.Instance.SpawnString(491));
					}, delegate()
					{
					});
				}
				else
				{
					TriggerReadyToSwitchCallback();
				}
			}
			else
			{
				// Passed as SUCCEED, so ReportNetResult treats errCode as a server code: it logs
				// it and hands it to the pending callback.
				ReportError(CallCenter.ResultType.SUCCEED, errCode);
			}
		}

		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_AstrologyFragment : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			// Ready as soon as the fragment list callback fires; that callback carries no result
			// to check.
			CallCenter.Instance.GetAstrolgyFragmentList(null, GetAstrolgyFragmentListCb);
		}

		void GetAstrolgyFragmentListCb()
		{
			TriggerReadyToSwitchCallback();
		}

		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_DressUI : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;

			// CallBack_ForUI uses the same key, and both must match for the cached record to be
			// found.
			const string key = "custumize_panel_suit";
			ShopItemRec shopItemRec = GlobalVariables.Instance.GetRecData<ShopItemRec>(key);
			// With a cached record, the handler is called synchronously with SUCCEED, code 0 and
			// the cached list, skipping the server.
			if (shopItemRec != null)
			{
				CallBack_ForUI(CallCenter.ResultType.SUCCEED, 0, shopItemRec.shopItemList, null);
				return;
			}
			
			CallCenter.Instance.ReqMagazineGoodsInfo(CallBack_ForUI, key);	
		}

		void CallBack_ForUI(CallCenter.ResultType result, int err, List<ShopItem> data, object param)
		{
			if (result != CallCenter.ResultType.SUCCEED || err != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
			{
				ReportError(result, err);
				return;
			}

			const string key = "custumize_panel_suit";
			ShopItemRec shopItemRec = GlobalVariables.Instance.GetRecData<ShopItemRec>(key);
			// Saved only when absent, so the first list stored under the key is kept and never
			// replaced here.
			if (shopItemRec == null)
			{
				shopItemRec = new ShopItemRec(data);
				GlobalVariables.Instance.SaveData(key, shopItemRec);
			}
			TriggerReadyToSwitchCallback();
		}

		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_Lobby : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			// Unlike Prepare, it always refetches payment status and triggers on the reply.
			CallCenter.Instance.PAGetPaymentStatus(TriggerReadyToSwitchCallback);
		}

		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_WorldMatch : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			// The ping is sent without waiting; the switch follows the world match info and then
			// the online check.
			CallCenter.Instance.GetPingRequest();
			CallCenter.Instance.GetWorldMatchInfo(null, RequstWorldMatchInfoSucCall);
		}

		void RequstWorldMatchInfoSucCall()
		{
			CallCenter.Instance.CheckOnline(delegate(CallCenter.ResultType result, int nRet, object param)
			{
				// Triggers whatever the online check returns.
				ReportOnlineCheckResult();
			}, null);
		}

		private void ReportOnlineCheckResult()
		{
			TriggerReadyToSwitchCallback();
		}
		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_WorldMatchResult : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;

			// Has no prerequisite.
			TriggerReadyToSwitchCallback();
		}

		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_ScoreMall : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			CallCenter.Instance.GetMyScoreMall(CallBack_ForUI, null);
		}

		void CallBack_ForUI(CallCenter.ResultType result, int errorCode, MyScoreMallUIResult myScoreMallResult, object param)
		{
			// Any transport or server failure stops the switch through ReportError.
			if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
			{
				ReportError(result, errorCode);
				return;
			}
	        
			TriggerReadyToSwitchCallback();
		}

		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_WeekChallAdv : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			CallCenter.Instance.GetMyWeeklyChallenge(OnGetData, null);
		}

		/// <summary>
		/// Ready once the weekly challenge data callback fires.
		/// </summary>
		void OnGetData()
		{
			TriggerReadyToSwitchCallback();
		}

		void LevelBaseInfoLoadOver(LevelBaseInfo info)
		{
			TriggerReadyToSwitchCallback();
		}
		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_WeeklyChallengeLevelList : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			CallCenter.Instance.GetAllLevelList(OnGetData, null);
		}

		void OnGetData()
		{
			TriggerReadyToSwitchCallback();
		}
		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_WorldMatchList : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			CallCenter.Instance.GetVersusInfoList(CallBack_ForUI, null);
		}

		void CallBack_ForUI(CallCenter.ResultType result, int errorCode, VersusListUIResult mVersusListResult, object param)
		{
			if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
			{
				ReportError(result, errorCode);
				return;
			}

			// Stored on DataManager before triggering, so it is in place when the state changes.
			DataManager.Instance.VersusListUI = mVersusListResult;
			TriggerReadyToSwitchCallback();
		}
		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_GiftBag : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			CallCenter.Instance.OpenAdvPacks(OnOpenAdvPacks);
		}

		void OnOpenAdvPacks(CallCenter.ResultType result, int errorCode, List<RewardInfo> reward_list)
		{
			// Has three outcomes. Success refreshes the selected adventure's pack list, then
			// triggers. SUCCEED with another code logs and reports. Any other result reports
			// without the log.
			if (result == CallCenter.ResultType.SUCCEED)
			{
				if (errorCode == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
				{
					CallCenter.Instance.AdventurePackList(CallCenter.Instance.GetSelectionAdventure(), true);
					TriggerReadyToSwitchCallback();
					return;
				}
				else
				{
					Debug.LogError("Got an error: " + errorCode);
					ReportError(result, errorCode);
					return;
				}
			}
			ReportError(result, errorCode);
		}
		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_WeeklyChangeMusic : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			CallCenter.Instance.QueryChangeMusicLastTime(OnQureyMusicLastTimeCallback);
		}

		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}

		/// <summary>
		/// The reply is not inspected.
		/// </summary>
		void OnQureyMusicLastTimeCallback(ReplyWeeklyChalMusicListLastTime result)
		{
			TriggerReadyToSwitchCallback();
		}
	}

	partial class UISwitchCmd_PlayerSettings : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			CallCenter.Instance.GetUserIDCheckModMusic(OnGetMusicCountCallback);
		}

		void OnGetMusicCountCallback()
		{
			TriggerReadyToSwitchCallback();
		}
		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_RareCloth : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			CallCenter.Instance.GetNPCBPList(OnGetRareBptListCallback);
		}

		void OnGetRareBptListCallback()
		{
			TriggerReadyToSwitchCallback();
		}
		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_RareClothDesc : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			CallCenter.Instance.GetNPCBPList(OnGetRareBptListCallback, null);
		}

		void OnGetRareBptListCallback(CallCenter.ResultType res, int errorCode, object param)
		{
			// The first reply's result is not checked; GetRecord's completion triggers the switch.
			GetSelfRareClothInfo.Instance.GetRecord(TriggerReadyToSwitchCallback);
		}
		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_ClothBreakThrough : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			// Sends the same promote-info request as ClothLevelUp.
			CallCenter.Instance.GetAllPromoteInfo(null, GetAllPromoteInfoCallback);
		}

		void GetAllPromoteInfoCallback(CallCenter.ResultType res, int errorCode, object param)
		{
			if (res != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
			{
				ReportError(res, errorCode);
				return;
			}
			TriggerReadyToSwitchCallback();
		}
		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_ClothLevelUp : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			CallCenter.Instance.GetAllPromoteInfo(null, GetAllPromoteInfoCallback);
		}

		void GetAllPromoteInfoCallback(CallCenter.ResultType res, int errorCode, object param)
		{
			if (res != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
			{
				ReportError(res, errorCode);
				return;
			}
			TriggerReadyToSwitchCallback();
		}
		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_FreeMode : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			CallCenter.Instance.GetUserIDCheckModMusic(OnGetMusicCountCallback);
		}

		void OnGetMusicCountCallback()
		{
            // When FreeMode can't be entered, neither TriggerReadyToSwitchCallback nor ReportError
            // runs from here.
            if (MainStateManager.Instance.CanSwitchState(MainStateManager.State.FreeMode))
            {
                CallCenter.Instance.GetCompletedMusicListFromServer(OnGetMusicListFromServerForCheck);
            }
		}

		void OnGetMusicListFromServerForCheck(List<MusicDownloadInfo> infolist)
		{
			TriggerReadyToSwitchCallback();
		}
		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_RankPanel : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			CallCenter.Instance.GetRankList(OnGetRankListCallBack);
		}

		void OnGetRankListCallBack(int nRet, RankType type, int rank, List<RankInfo> ranks, uint totalCount, BaseUtil.time_t TimeLeft, FriendChallengeInfo chainfo)
		{
			// -105 is accepted along with MOBILE_SUCCESS. Both read chainfo's current stage and
			// the ranking type before triggering.
			if (nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS || nRet == -105)
			{
				DataManager.Instance.fr_challege_current_stage_id = chainfo.CurrentStageId;
				DataManager.Instance.FriendRankingState = DataManager.Instance.fr_challege_rank_msg.mRankingType;
				TriggerReadyToSwitchCallback();
			}
			else
			{
				// Reported as SUCCEED, so nRet reaches the pending callback as a server code.
				ReportError(CallCenter.ResultType.SUCCEED, nRet);
			}
		}
		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_MessageMainWindow : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			CallCenter.Instance.ContactGetRequest(OnContactGetRequest);
		}

		void OnContactGetRequest(int nRet, List<ContactRequestInfo> contact_info_list)
		{
			// Failure bypasses ReportError, so AlertSwitchError is not shown. The box key is built
			// from the code (nRet 7 gives "AbendMessageBox7"), and the code still goes to the
			// pending callback.
			if (nRet != (int)ERROR_CODE.SUCCESS)
			{
				Debug.LogWarning(string.Format("ContactGetRequest fail, ErrorCode {0}", nRet));
				ECMsgBox.Instance.Show(string.Format("AbendMessageBox{0}", nRet), null, null);
				SwitchStateHelper.ReportNetResult(CallCenter.ResultType.SUCCEED, nRet);
				return;
			}
			else
			{
				MessageBox.contactRequestInfoList = contact_info_list;
				// The switch is triggered before the pending special action runs.
				TriggerReadyToSwitchCallback();
				// A non-empty special action runs at most once: "delchatinfo" deletes the chat
				// record for specialParm, and any action is then cleared.
				if (!MessageBox.specialAction.Equals(""))
				{
					if (MessageBox.specialAction.Equals("delchatinfo"))
					{
						DelChatRecord(MessageBox.specialParm);
					}
					MessageBox.specialAction = "";
				}
			}
		}

		void DelChatRecord(long peer_accid)
		{
			// The delete reply is not read.
			CallCenter.Instance.MPDeleteChatRecord(DataManager.Instance.UserInfo.AccountID, peer_accid, delegate(CallCenter.ResultType result, int ret, object param)
			{
			});
		}
		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_NewUserCard : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			CallCenter.Instance.NCGetUserInfo(DataManager.Instance.UserInfo.AccountID, OnGetUserInfoCallBack, null);
		}

		void OnGetUserInfoCallBack(int ret, ReplyCardInfoResult user_info)
		{
			// For these two codes the card is built from the local UserInfo and its effective VIP
			// exp, and the switch goes ahead.
			if (ret == 1 || ret == -83)
			{
				UserInfoData fake_data = new UserInfoData(DataManager.Instance.UserInfo);
				fake_data.vip_info = new VipInfo();
				fake_data.vip_info.effective_vip_exp = DataManager.Instance.UserInfo.EffectiveVipExp;
				DataCenter.SetData("NEW_USER_CARD_PANEL", "USER_INFO_DATA", fake_data);
				TriggerReadyToSwitchCallback();
				return;
			}

			if (ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
			{
				ReportError(CallCenter.ResultType.SUCCEED, ret);
				return;
			}

			// The panel gets its data through DataCenter under NEW_USER_CARD_PANEL and
			// USER_INFO_DATA.
			DataCenter.SetData("NEW_USER_CARD_PANEL", "USER_INFO_DATA", new UserInfoData(user_info));
			TriggerReadyToSwitchCallback();
		}
		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_Social : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			CallCenter.Instance.GetUserInfoListFromServer(OnGetUserInfoListFromServer);
		}

		void OnGetUserInfoListFromServer(int startId, int totalNum, List<ContactInfo> datalist)
		{
			// Triggers on any reply; the list is not read here.
			TriggerReadyToSwitchCallback();
		}
		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_RankMainWindow : UISwitchCmd
	{

		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			// The request parameters come from RankMainWindow.Instance's current index and week
			// rank data.
			CallCenter.Instance.GetWeekChallengeRank(RankMainWindow.Instance.nIndex, RankMainWindow.Instance.mWeekRankData.AddSum, RankMainWindow.Instance.mWeekRankData.RewardType, OnWeekChallengeRankGetCallback);
		}

		void OnWeekChallengeRankGetCallback(int nRet, float scroll_bar_value, int requested_avatarindex, AvatarInfo requested_avatarinfo, List<UnifiedRankData> rank_datas, AvatarInfo Woman_avatar)
		{
			if (nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
			{
				// All five reply values are copied into mWeekRankData before the switch.
				RankMainWindow.Instance.mWeekRankData.mRankDatas = rank_datas;
				RankMainWindow.Instance.mWeekRankData.mRequestedAvatarIndex = requested_avatarindex;
				RankMainWindow.Instance.mWeekRankData.mRequestedAvatarInfo = requested_avatarinfo;
				RankMainWindow.Instance.mWeekRankData.mScrollBarValue = scroll_bar_value;
				RankMainWindow.Instance.mWeekRankData.mWomanAvatarInfo = Woman_avatar;
				TriggerReadyToSwitchCallback();
			}
			else
			{
				ReportError(CallCenter.ResultType.SUCCEED, nRet);
			}
		}
		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_ChallengeResultInfoWindow : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			// Only admins need the power query first, while others are ready at once. The return
			// after the async call keeps the switch from being triggered twice.
			if (DataManager.Instance.Admin_IsAdmin)
			{
				FriendsTargetDataModel.Instance.SendRequest_GetPowerQuery(delegate(CallCenter.ResultType result, int errorCode, object param)
				{
					if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
					{
						ReportError(result, errorCode);
						return;
					}
					TriggerReadyToSwitchCallback();
				});
				return;
			}

			TriggerReadyToSwitchCallback();
		}
		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}

	partial class UISwitchCmd_LoverCard : UISwitchCmd
	{
		public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
		{
			mReadyToSwitchCallback = callback;
			// Makes two chained requests; neither result is checked, and the switch follows the
			// second reply.
			CallCenter.Instance.GetListenSectionData(delegate(CallCenter.ResultType result, int errorCode, ListenSectionData listenSectionData, object param)
			{
				CallCenter.Instance.GetWifeScene(15, delegate(CallCenter.ResultType result_1, int errorCode_1, object param_1)
				{
					TriggerReadyToSwitchCallback();
				});
			});
		}
		public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
		{
			UIHelper.AlertSwitchError(customErrorInfo, result, err);
		}
	}
