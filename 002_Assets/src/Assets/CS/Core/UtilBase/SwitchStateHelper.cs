/*
 * Routes requests to change the main UI state. Public entry points record whether to push the
 * current state and which callback should hear the outcome. SwitchToState then gives seven states
 * a dedicated request flow and sends every other state through a UISwitchCmd built by
 * UISwitchCmdFactory. The flows fetch what their screen needs, call
 * MainStateManager.Instance.SwitchState, and mostly report through ReportNetResult, which invokes
 * the single stored callback and then clears it. The flags and the callback are static and shared,
 * so a switch started before the previous one reports replaces its callback; user-card and chat
 * data are cached per account in static dictionaries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

    public partial class SwitchStateHelper
    {
        /// <summary>
        /// Set by the PushOld entry points and consumed by SwitchToState, which pushes once and
        /// clears it. After a call with doSwitch false it stays set, so the next SwitchToState call
        /// pushes.
        /// </summary>
        private static bool bPushOld;
        private static bool switchDirect;
        public delegate void OnSwitchResult(CallCenter.ResultType result, int nRet);
        /// <summary>
        /// The one listener for the switch in progress. ReportNetResult invokes it and sets it back
        /// to null, except while a timeout is waiting on a request that is still processing.
        /// </summary>
        private static OnSwitchResult mOnSwitchResultCallback = null;
        private static bool bAni;

        #region autoswitch

        //缓存了好友聊天数据
        static private Dictionary<long, List<ChatContentInfo>> cachedChatContentData = new Dictionary<long, List<ChatContentInfo>>();
        /// <summary>
        /// Written together with cachedChatContentData in OnGetChatContentCallBack.
        /// SwitchToChatWindow reads the avatar and rank entries whenever the chat entry exists, so
        /// the three dictionaries must stay in step for each peer account ID.
        /// </summary>
        static private Dictionary<long, AvatarInfo> cachedAvatas = new Dictionary<long, AvatarInfo>();
        static private Dictionary<long, int> cachedClothRank = new Dictionary<long, int>(); //角色衣服等级
        //缓存了个人资料
        static private Dictionary<long, UserInfoData> cachedUserInfoData = new Dictionary<long, UserInfoData>();
        //缓存了关卡相关的数据
        static private MainAdventureData mMainData;
        static private List<LimitedAdventureData> mLimitedList;
        static private CumulativeRankData mRankData;

        /// <summary>
        /// Clears a pending push, so this switch does not call PushState.
        /// </summary>
        static public void SwitchStateWithoutAni(MainStateManager.State destState, OnSwitchResult onSwitchResultCallback, bool doSwitch = true)
        {
            bPushOld = false;
            bAni = false;
            SwitchState(destState, onSwitchResultCallback, doSwitch);
        }

        static public void SwitchStateAndPushOldWithoutAni(MainStateManager.State destState, OnSwitchResult onSwitchResultCallback, bool doSwitch = true)
        {
            bPushOld = true;
            bAni = false;
            mOnSwitchResultCallback = onSwitchResultCallback;
            SwitchState(destState, onSwitchResultCallback, doSwitch);
        }

        /// <summary>
        /// Always switches, because doSwitch is not exposed and SwitchState's default of true
        /// applies; _Ani only sets bAni.
        /// </summary>
        static public void SwitchStateSendEvent(MainStateManager.State destState, OnSwitchResult onSwitchResultCallback, bool _Ani = true)
        {
            bPushOld = false;
            bAni = _Ani;
            SwitchState(destState, onSwitchResultCallback);
        }

        static public void SwitchStateAndPushOld(MainStateManager.State destState, OnSwitchResult onSwitchResultCallback, bool doSwitch = true)
        {
            bPushOld = true;
            bAni = true;
            SwitchState(destState, onSwitchResultCallback, doSwitch);
        }

        /// <summary>
        /// Bypasses SwitchState, so the stored callback is neither replaced nor cleared. Apart from
        /// PrepareUI, no request runs before the switch. PrepareUI goes through OriginSwitch, whose
        /// completion reports to whatever callback is still stored.
        /// </summary>
        static public void SwitchStateImm(MainStateManager.State destState, bool isPushOld)
        {
            if (isPushOld)
            {
                MainStateManager.Instance.PushState();
            }
            if (destState == MainStateManager.State.PrepareUI)
            {
                SwitchToPrepareUI();     // 准备界面先取支付状态, 不能跳过
                return;
            }
            MainStateManager.Instance.SwitchState(destState);
        }

        /// <summary>
        /// Clears and then stores the callback first, so results of an earlier switch that arrive
        /// later are delivered to this caller's callback. With doSwitch false only the callback is
        /// registered. param is passed on to SwitchToState, where only the ChatContent case reads
        /// it.
        /// </summary>
        static public void SwitchState(MainStateManager.State destState, OnSwitchResult onSwitchResultCallback, bool doSwitch = true, object param = null)
        {
            mOnSwitchResultCallback = null;     // 每次切换只报告给自己的回调
            if (onSwitchResultCallback != null)
            {
                mOnSwitchResultCallback = onSwitchResultCallback;
            }
            if (doSwitch)
            {
                SwitchToState(destState, param);
            }
        }

        // 有专门流程的状态先走自己的请求, 其余的执行该状态的切换命令
        static void SwitchToState(MainStateManager.State destState, object param = null)
        {
            // The push happens before the destination's request starts, even when that request
            // later fails and no switch follows.
            if (bPushOld)
            {
                MainStateManager.Instance.PushState();
                bPushOld = false;
            }
            switch (destState)
            {
                case MainStateManager.State.WorldMap: SwitchToWorldMap(); break;
                case MainStateManager.State.BuyInGamePropUI: SwitchToBuyInGameProp(); break;
                case MainStateManager.State.BeginChallenge: SwitchToBeginChallenge(); break;
                case MainStateManager.State.PassedAdventureListUI: SwitchToPassedAdventureList(); break;
                case MainStateManager.State.BuyProp: SwitchToBuyProp(); break;
                case MainStateManager.State.UserInfo: SwitchToUserInfo(); break;
                case MainStateManager.State.ChatContent: SwitchToChatWindow(param); break;
                // Any state without a case here is prepared by the UISwitchCmd that the factory
                // creates for it.
                default: OriginSwitch(destState); break;
            }
        }

        // 执行目标状态的切换命令: 命令的请求就绪后切换, 并报告结果
        static void OriginSwitch(MainStateManager.State dest)
        {
            // This delegate runs only after the command's prerequisites are ready and finish is
            // called; it switches and then reports SUCCEED with code 0. Failures take the
            // command's ReportError path and never reach it.
            UISwitchCmd cmd = UISwitchCmdFactory.CreateCmd(dest, MainStateManagerImpl.OpType.None, delegate()
            {
                MainStateManager.Instance.SwitchState(dest);
                ReportNetResult(CallCenter.ResultType.SUCCEED, 0);
            });
            // The ready handler calls finish at once, which is the base class's
            // SwitchOpFinishHandler and so runs the delegate above; type is not examined.
            cmd.SendRequest(delegate(MainStateManagerImpl.OpType type, MainStateManagerImpl.SwitchOpFinishDelegate finish)
            {
                finish();
            });
        }

        #region Stage逻辑

        static void SwitchToWorldMap()
        {
            // Multiplayer refreshes credits and asks for station dynamic info, while single-player
            // mode asks for the switch data. Both end in SwitchToWorldMapCallback.
            if (!GameConfig.UseSinglePlayerMode)
            {
                DataManager.Instance.RefCreditsInfo();
                CallCenter.Instance.GetWorldMapStationDynamicInfo(SwitchToWorldMapCallback, null);
			}
			else
			{
				CallCenter.Instance.GetSwitchWorldMapData(SwitchToWorldMapCallback, null);
			}
        }

        static void SwitchToWorldMapCallback(CallCenter.ResultType result, int ret, List<WorldMapStationDynamicInfo> stationInfos, int animationID, object param)
        {
            // The report comes before the switch, so the caller's callback runs while the old
            // state is still active; on failure the method stops here without switching.
            ReportNetResult(result, ret);
            if (result != CallCenter.ResultType.SUCCEED || ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            {
                return;
            }

            MainStateManager.Instance.SwitchState(MainStateManager.State.WorldMap);
            DataManager.Instance.ClearAchievementStatusList();
        }

        /// <summary>
        /// Fallback for config or stage load failures: it returns to the Lobby without animation.
        /// Because null is passed as the callback, any callback still pending is dropped.
        /// </summary>
        static void LoadAdventureAndWorldMapConfigErrorCallback()
        {
            SwitchStateHelper.SwitchStateWithoutAni(MainStateManager.State.Lobby, null);
        }

        static void OnLoadAdventureAndWorldMapConfigErrorConfirm(object param)
        {
            LoadAdventureAndWorldMapConfigErrorCallback();
        }

        static void SwitchToBuyInGameProp()
        {
            CallCenter.Instance.GetModule<IProp>().GetPropsInfo(onGetInGamePropsInfo, null);
        }

        /// <summary>
        /// Unlike most flows here, it switches first and reports after on success.
        /// </summary>
        static void onGetInGamePropsInfo(CallCenter.ResultType result, int errorCode, List<PropInfo> propsInfo)
        {
            if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            {
                ReportNetResult(result, errorCode);
                return;
            }
            MainStateManager.Instance.SwitchState(MainStateManager.State.BuyInGamePropUI);
            ReportNetResult(result, errorCode);
        }

        /// <summary>
        /// Condition and action handed to TaskManager.DispatchTask after adventure data loads;
        /// requestAdventureInfo ends in SwitchToWorldMapCallback.
        /// </summary>
        static ConditionMethod adventureInfoReady = () => DataManager.Instance.AdventureInfo != null;
        static ResultMethod requestAdventureInfo = () => CallCenter.Instance.GetSelectedAdventureInfo(SwitchToWorldMapCallback, null);
        static ConditionMethod adventureInfoMissing = () => DataManager.Instance.AdventureInfo == null;

        static void SwitchToSelectAdventure()
        {
            // Requests adventure info for the default GameModeType; OnAdventureDataLoaded stores
            // the reply.
            CallCenter.Instance.GetModule<IAdventure>().RequestAdventureInfo(default(GameModeType), false, OnAdventureDataLoaded, null);
        }

        /// <summary>
        /// Dispatches the same task as OnAdventureDataLoaded but does not store the reply.
        /// </summary>
        static void OnAdventureDataLoaded1(CallCenter.ResultType result, int errorCode, MainAdventureData main_data, List<LimitedAdventureData> limited_list, CumulativeRankData rank_data, object param)
        {
            TaskManager.Instance.DispatchTask(adventureInfoReady, requestAdventureInfo, adventureInfoMissing);
        }

        /// <summary>
        /// Hands out references to the cached objects, so a caller that modifies the list modifies
        /// the cache.
        /// </summary>
        public static void GetCachedAdventureData(out MainAdventureData mainData, out List<LimitedAdventureData> list, out CumulativeRankData rankData)
        {
            mainData = mMainData;
            list = mLimitedList;
            rankData = mRankData;
        }

        static void SwitchToAdventureInfo()
        {
            // Fetches pack info for the selected adventure; SwitchToAdventureInfoCallback then
            // decides whether the stage can be played.
            CallCenter.Instance.GetModule<IAdventure>().GetPacksInfo(SwitchToAdventureInfoCallback, 0, CallCenter.Instance.GetSelectionAdventure());
        }

        static void OnGetWorldMapInfo(CallCenter.ResultType result, int ret, List<WorldMapStationDynamicInfo> stationDynamicInfos, int animationId, object param)
        {
            // Only the server code is checked, and nothing is reported to the stored callback.
            if (ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
                return;

            MainStateManager.Instance.SwitchState(MainStateManager.State.WorldMap);
        }

        static void OnAdventureDataLoaded(CallCenter.ResultType result, int errorCode, MainAdventureData main_data, List<LimitedAdventureData> limited_list, CumulativeRankData rank_data, object param)
        {
            // Stored before the dispatch, so GetCachedAdventureData already returns this load's
            // data when the task runs.
            mMainData = main_data;
            mLimitedList = limited_list;
            mRankData = rank_data;

            TaskManager.Instance.DispatchTask(adventureInfoReady, requestAdventureInfo, adventureInfoMissing);
        }

        /// <summary>
        /// Delivers one result to the stored callback and clears it, so a later report with no new
        /// switch in between reaches nobody. SUCCEED with a code other than MOBILE_SUCCESS also
        /// logs an error, and TASKFAILED passes straight through. TIMEOUT while CallCenter is still
        /// processing is deferred, and the callback stays stored until then. Any other ResultType
        /// changes nothing and keeps the callback.
        /// </summary>
        internal static void ReportNetResult(CallCenter.ResultType result, int nRet)
        {
            if (result == CallCenter.ResultType.SUCCEED)
            {
                if (nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
                {
                    if (mOnSwitchResultCallback != null)
                    {
                        mOnSwitchResultCallback(result, nRet);
                    }
                    mOnSwitchResultCallback = null;
                    return;
                }
                else
                {
                    Debug.LogError("Got an error: " + nRet);
                    if (mOnSwitchResultCallback != null)
                    {
                        mOnSwitchResultCallback(result, nRet);
                    }
                    mOnSwitchResultCallback = null;
                    return;
                }
            }
            if (result == CallCenter.ResultType.TASKFAILED)
            {
                if (mOnSwitchResultCallback != null)
                {
                    mOnSwitchResultCallback(result, nRet);
                }
                mOnSwitchResultCallback = null;
                return;
            }
            if (result == CallCenter.ResultType.TIMEOUT)
            {
                if (!CallCenter.Instance.IsProcessingRequest)
                {
                    if (mOnSwitchResultCallback != null)
                    {
                        mOnSwitchResultCallback(result, nRet);
                    }
                    mOnSwitchResultCallback = null;
                    return;
                }
                else
                {
                    Debug.LogWarning("Wait for processing complete..");
                    // Reruns with the same values once processing ends; if CallCenter is still
                    // processing then, it waits again.
                    CallCenter.Instance.Wait(delegate() { ReportNetResult(result, nRet); });
                    return;
                }
            }
        }

        static void SwitchToAdventureInfoCallback(CallCenter.ResultType result, int nRet, int stage_id, int packs_distance, CumulativeRankData rank_data, object param)
        {
            ReportNetResult(result, nRet);
            if (result != CallCenter.ResultType.SUCCEED || nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            {
                return;
            }

            // The credit and energy checks run after the success report, so the caller hears
            // SUCCEED even when a message box is shown instead of a switch.
            if (DataManager.Instance.Get_Credits() == 0)
            {
                Msg msg = new Msg(1, MSG_TYPE.MT_NORMAL, ECTranslateManager.Instance.Translate("MessageBox1016"), true);
                msg.SetMsgType(ECTranslateManager.Instance.Translate("MessageBox1095"));
                // Both buttons lead to OnCannotPlayCallback, which returns to the Lobby.
                msg.Addbtn(MSGBTN_TYPE.MBT_YES, ECTranslateManager.Instance.Translate("MessageBox1017"), OnCannotPlayCallback, msg);
                msg.Addbtn(MSGBTN_TYPE.MBT_NO, ECTranslateManager.Instance.Translate("MessageBox1018"), OnCannotPlayCallback, msg);
                MessageBox.Show(msg);
                return;
            }

            if (DataManager.Instance.Get_Energy() == 0)
            {
                Msg msg = new Msg(1, MSG_TYPE.MT_NORMAL, ECTranslateManager.Instance.Translate("MessageBox320"), true);
                msg.SetMsgType(ECTranslateManager.Instance.Translate("MessageBox321"));
                // The shop and cancel buttons are added only when ItemShopUI can be entered;
                // otherwise the box gets no buttons here.
                if (MainStateManager.Instance.CanSwitchState(MainStateManager.State.ItemShopUI))
                {
                    msg.Addbtn(MSGBTN_TYPE.MBT_YES, ECTranslateManager.Instance.Translate("MessageBox301"), OnEnergyNotEnoughCallback, msg);
                    msg.Addbtn(MSGBTN_TYPE.MBT_NO, ECTranslateManager.Instance.Translate("MessageBox1011"), null, null);
                }
                MessageBox.Show(msg);
                return;
            }

            // When prepactStageInfo is still null after BuildInStageInfo, the stage is requested
            // from the server and OnStageLoaded runs later, or OnStageLoadFailed on failure.
            AdventureDataManager.Instance.BuildInStageInfo(stage_id);
            StageInfo stage = AdventureDataManager.Instance.prepactStageInfo;
            if (stage != null)
            {
                OnStageLoaded(stage);
            }
            else
            {
                CallCenter.Instance.GetStageInfo(stage_id, OnStageLoaded, OnStageLoadFailed);
            }

            // Runs right away in both branches, so on the server path it comes before
            // OnStageLoaded.
            DataManager.Instance.ClearAchievementStatusList();
        }

        static void OnStageLoaded(StageInfo stage)
        {
            // 保存玩关卡数据统计信息时的 courseid
            DataStatisticManager.PlayId = stage.CourseID.ToString();

            // 保存玩成就统计信息时的 courseid
            AchievementStatistics.PlayId = stage.CourseID.ToString();

            // Credits and energy are checked again because this can run after a server round trip;
            // a zero here stops without any message.
            if (DataManager.Instance.Get_Credits() == 0)
            {
                return;
            }

            if (DataManager.Instance.Get_Energy() == 0)
            {
                return;
            }

            // If the stage is the one already playing, playing_stage and the course selection are
            // left as they are.
            if (DataManager.Instance.playing_stage != null && DataManager.Instance.playing_stage.ID == stage.ID)
            {
                // Passing null clears the stored callback; the original caller was already told in
                // SwitchToAdventureInfoCallback.
                SwitchStateHelper.SwitchState(MainStateManager.State.BeginChallenge, null);
            }
            else
            {
                if (AdventureDataManager.Instance.Contains(stage.CourseID))
                {
                    AdventureInfoData data = AdventureDataManager.Instance.GetAdventureInfoData(stage.CourseID);
                    data.SelectedStage = AdventureDataManager.Instance.getLastInCourse(data.getAdventureID()).ID;
                }

                DataManager.Instance.playing_stage = stage;
                SwitchStateHelper.SwitchState(MainStateManager.State.BeginChallenge, null);
            }
        }

        /// <summary>
        /// param from GetStageInfo is logged, then the flow falls back to the Lobby.
        /// </summary>
        static void OnStageLoadFailed(object param)
        {
            Debug.LogError("Stage not found: " + param);
            OnLoadAdventureAndWorldMapConfigErrorConfirm(param);
        }

        // 没有次数不能玩: 回大厅
        static void OnCannotPlayCallback(object param)
        {
            SwitchStateWithoutAni(MainStateManager.State.Lobby, null);
        }

        // 体力不足: 去道具商店
        static void OnEnergyNotEnoughCallback(object param)
        {
            SwitchState(MainStateManager.State.ItemShopUI, null);
        }

        #endregion

        static void SwitchToGiftBag()
        {
            CallCenter.Instance.OpenAdvPacks(OnOpenAdvPacks);
        }

        /// <summary>
        /// Refreshes the selected adventure's pack list before showing GiftBag.
        /// </summary>
        static void OnOpenAdvPacks(CallCenter.ResultType result, int errorCode, List<RewardInfo> reward_list)
        {
            ReportNetResult(result, errorCode);
            if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            {
                return;
            }
            CallCenter.Instance.AdventurePackList(CallCenter.Instance.GetSelectionAdventure(), true);
            MainStateManager.Instance.SwitchState(MainStateManager.State.GiftBag);
        }

        /// <summary>
        /// Checks only the transport result and ignores errorCode; on failure nothing is reported.
        /// </summary>
        static void OnGetPropsInfo(CallCenter.ResultType result, int errorCode, List<PropInfo> propsInfo)
        {
            if (result != CallCenter.ResultType.SUCCEED)
            {
                return;
            }
            SwitchToBeginChallenge();
        }

        /// <summary>
        /// Needs no request: it switches and reports SUCCEED with code 0 at once.
        /// </summary>
        static void SwitchToBeginChallenge()
        {
            MainStateManager.Instance.SwitchState(MainStateManager.State.BeginChallenge);
            ReportNetResult(CallCenter.ResultType.SUCCEED, 0);
        }
        #endregion

        static void SwitchToPassedAdventureList()
        {
            // If either local list is missing, a server fetch runs and PassedAdventureListUI
            // finishes the switch.
            if (!DataManager.Instance.IsLocalAdventureListLoaded || !DataManager.Instance.IsLocalStageListLoaded)
            {
                CallCenter.Instance.GetPassedAdventureInfoList(PassedAdventureListUI,null);
                return;
            }

            MainStateManager.Instance.SwitchState(MainStateManager.State.PassedAdventureListUI);
            ReportNetResult(CallCenter.ResultType.SUCCEED, 0);
        }
        /// <summary>
        /// Reports before switching, as in SwitchToWorldMapCallback.
        /// </summary>
        static void PassedAdventureListUI(CallCenter.ResultType result, int errorCode)
        {
            ReportNetResult(result, errorCode);

            if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            {
                return;
            }

            MainStateManager.Instance.SwitchState(MainStateManager.State.PassedAdventureListUI);
        }

        #region BuyProp

        /// <summary>
        /// Makes two requests in sequence, SellItem then PAGetGetItem, and enters the state only
        /// after both.
        /// </summary>
        static void SwitchToBuyProp()
        {
            CallCenter.Instance.SellItem(OnSellListGeted1, null);
        }

        static void OnSellListGeted1(CallCenter.ResultType result, int errorCode, List<SellPropInfo> sellProps, object param)
        {
            // The first reply is reported only on failure, so the stored callback hears one result
            // for each switch.
            if (result != CallCenter.ResultType.SUCCEED)
            {
                ReportNetResult(result, errorCode);
                return;
            }
            else
            {
                CallCenter.Instance.PAGetGetItem(OnSellListGeted2, null);
            }
        }

        static void OnSellListGeted2(CallCenter.ResultType result, int errorCode, List<SellPropInfo> sellProps, object param)
        {
            ReportNetResult(result, errorCode);
            // Only the result is checked, so a server code other than MOBILE_SUCCESS is reported
            // and logged by ReportNetResult, yet the state is still entered.
            if (result != CallCenter.ResultType.SUCCEED)
            {
                return;
            }
            MainStateManager.Instance.SwitchState(MainStateManager.State.BuyProp);
        }

        #endregion

        #region droid begin

        static void SwitchToPrepareUI()
        {
            OriginSwitch(MainStateManager.State.PrepareUI);
        }

        /// <summary>
        /// Switches to PrepareUI in both branches; when payment status is empty it requests it and
        /// does not wait for the reply.
        /// </summary>
        static void OnInviteListGeted(string tips, List<MobilePlayerInvitePartnerInfo> data, CachInvitePartnerData cach_data, object param)
        {
            if (DataManager.Instance.PA_payment_status.Count == 0)
            {
                CallCenter.Instance.PAGetPaymentStatus();
                MainStateManager.Instance.SwitchState(MainStateManager.State.PrepareUI);
            }
            else
            {
                MainStateManager.Instance.SwitchState(MainStateManager.State.PrepareUI);
            }
        }

        #endregion

        #region PlayerCard

        /// <summary>
        /// Caches the player's own card under AccountID. reload_userinfo evicts the entry so it is
        /// fetched again, and this method does not reset the flag.
        /// </summary>
        static void SwitchToUserInfo()
        {
            long key = DataManager.Instance.UserInfo.AccountID;
            if (DataManager.Instance.reload_userinfo)
            {
                cachedUserInfoData.Remove(key);
            }
            UserInfoData cached_data;
            if (!cachedUserInfoData.TryGetValue(key, out cached_data))
            {
                CallCenter.Instance.GetCardInfo(DataManager.Instance.UserInfo.AccountID, delegate(CallCenter.ResultType result, int ret, UserInfoData data, object param) { OnGetCardInfoCallBack(result, ret, data, param); });
            }
            else
            {
                // On a cache hit there is no request: it switches with the cached data and reports
                // SUCCEED with code 0.
                MainStateManager.Instance.SwitchState(MainStateManager.State.UserInfo, cached_data);
                ReportNetResult(CallCenter.ResultType.SUCCEED, 0);
            }
        }

        static void OnGetCardInfoCallBack(CallCenter.ResultType result, int ret, UserInfoData data, object param)
        {
            // For these two codes the card is built from the local UserInfo and its effective VIP
            // exp, and SUCCEED with code 0 is reported, so the caller sees success. The cache
            // entry is dropped so the next open asks the server again.
            if (ret == 1 || ret == -83)
            {
                cachedUserInfoData.Remove(DataManager.Instance.UserInfo.AccountID);
                UserInfoData fake_data = new UserInfoData(DataManager.Instance.UserInfo);
                fake_data.vip_info = new VipInfo();
                fake_data.vip_info.effective_vip_exp = DataManager.Instance.UserInfo.EffectiveVipExp;
                MainStateManager.Instance.SwitchState(MainStateManager.State.UserInfo, fake_data);
                ReportNetResult(CallCenter.ResultType.SUCCEED, 0);
                return;
            }

            // Reported before caching and switching.
            ReportNetResult(result, ret);

            if (result != CallCenter.ResultType.SUCCEED || ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            {
                return;
            }

            // The cache is written only on success.
            cachedUserInfoData[DataManager.Instance.UserInfo.AccountID] = data;
            MainStateManager.Instance.SwitchState(MainStateManager.State.UserInfo, data);
        }

        #endregion

        /// <summary>
        /// param must be a boxed long peer account ID; a null or another boxed type makes the
        /// unboxing cast throw.
        /// </summary>
        static void SwitchToChatWindow(object param)
        {
            // Opening a chat resets the unread count and sets MessageBox.refreshAcount.
            CallCenter.Instance.UnreadMessageBoxCount = 0;
            MessageBox.refreshAcount = true;

            long peer_accid = (long)param;
            UserInfoData card;
            cachedUserInfoData.TryGetValue(peer_accid, out card);     // 聊天对象的名字取自缓存的个人资料
            LD.ChatPlayer = new FriendsInfo { mUid = (int)peer_accid, mNickName = card != null ? card.name : null };
            List<ChatContentInfo> cached_data;
            if (!cachedChatContentData.TryGetValue(peer_accid, out cached_data))
            {
                // On a cache miss the conversation is fetched; OnGetChatContentCallBack fills the
                // three caches and switches.
                CallCenter.Instance.MPGetChatContent(DataManager.Instance.UserInfo.AccountID, peer_accid, false, 0, OnGetChatContentCallBack);
            }
            else
            {
                // The payload order is contents, avatar, cloth rank, peer ID, and both paths build
                // it the same way for the ChatContent state.
                MainStateManager.Instance.SwitchState(MainStateManager.State.ChatContent, new object[] { cached_data, cachedAvatas[peer_accid], cachedClothRank[peer_accid], peer_accid });
                DataCenter.Set("CHAT_TARGETPLAYER_RANK", cachedClothRank[peer_accid]);
                ReportNetResult(CallCenter.ResultType.SUCCEED, 0);
            }
        }

        static void OnGetChatContentCallBack(CallCenter.ResultType result, int nRet, List<ChatContentInfo> contents, AvatarInfo avata, int m_ClothRank, object param)
        {
            ReportNetResult(result, nRet);

            if (result != CallCenter.ResultType.SUCCEED || nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            {
                return;
            }

            long peer_accid = (long)param;

            // Filled only on success; later openings of this chat take the cached path in
            // SwitchToChatWindow.
            cachedChatContentData[peer_accid] = contents;
            cachedAvatas[peer_accid] = avata;
            cachedClothRank[peer_accid] = m_ClothRank;
            GameCenter.mTianTian.SetPlayerInfo((int)peer_accid, avata, m_ClothRank);
            DataCenter.Set("CHAT_TARGETPLAYER_RANK", m_ClothRank);

            MainStateManager.Instance.SwitchState(MainStateManager.State.ChatContent, new object[] { contents, avata, m_ClothRank, peer_accid });
        }
    }
