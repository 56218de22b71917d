/*
 * Drives a dance-game avatar on top of MidAvatar. Each frame UpdateTianTianActor runs the blink
 * timer, then the base late update and the dance root offset. SetBodyPart, RemoveBodyPart and
 * SetAvatar turn equipment into a BodyPartTask whose finish_state holds one flag per slot key such
 * as "3bptmsk". DressSlot starts each load with its flag false, OnBptBundleLoaded sets it true,
 * and CheckInvisible reveals the actor and raises AvatarFinishedEvent once no flag is false.
 * Fever, foot and hand effects are instantiated from loaded prefabs and parented to the actor or
 * to its hand bones.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using IxteTra;
public partial class TianTianActor : MidAvatar
{
    /// <summary>
    /// Channel handed to ActionPlayer.PlayAction for blinks; ActionPlayer uses the channel as the
    /// Unity animation layer of the clip.
    /// </summary>
    protected const int BLINK_CHANNEL_INDEX = 2;
    /// <summary>
    /// Bounds in seconds of the random wait between timed blinks; a fresh wait, for example 3.4 s,
    /// is drawn after each timed blink.
    /// </summary>
    protected const float BLINK_INTERVAL_MIN = 2.0f;
    protected const float BLINK_INTERVAL_MAX = 5.0f;

    public DanceController DanceController;
    /// <summary>
    /// Set only by OnFallback in the shown code, from its argument.
    /// </summary>
    private bool _Released = false;

    /// <summary>
    /// 手指动作
    /// </summary>
    private String ankle_bpt_name;
    private Transform TfAnkle;


    //眨眼的时间
    protected float mCurBlinkTime;
    //眨眼间隔
    protected float mBlinkInterval;
    /// <summary>
    /// Deferred blink state: DoBlinkOnceNextFrame sets 1, the next UpdateBlink raises it to 2, and
    /// the one after resets it to 0 and blinks, so the blink lands on the second update after the
    /// request.
    /// </summary>
    protected int mBlinkFlag;
    protected int mBlinkDelay;

    /// <summary>
    /// Keyed by slot position, plus one extra key, AvatarInfo.TIANTIAN_BODYPART_COUNTS, which holds
    /// the whole current outfit task; emptied slots and stopped tasks are stored as null, and
    /// CheckInvisible skips null values.
    /// </summary>
    private Dictionary<int, BodyPartTask> m_WorkingOnTask = new Dictionary<int, BodyPartTask>();


    // avatar信息记录
    public Dictionary<int, ItemTemplate> m_AvatarInfo; // 详细装备的信息

    // 角色数据: 动作, 界面中的位置
    public ActorData mData = new ActorData();


    public delegate void AvatarFinishedEventHandler();
    public delegate void BodypartLoadedCallback(Gender gender);
    public delegate void BodypartNeedLoadingCallback(Gender gender);
    public delegate void BodypartLoadStateCallback(Gender gender, int allNum, int finNum);

    /// <summary>
    /// Raised by CheckInvisible when no task has a pending flag left.
    /// </summary>
    public event AvatarFinishedEventHandler AvatarFinishedEvent;
    public event TTDownLoader.ProgressCallback OnBodypartLoading;
    public event BodypartLoadedCallback OnBodypartLoaded;
    public event BodypartNeedLoadingCallback OnBodypartNeedLoading;
    public event BodypartLoadStateCallback OnBodypartLoadState;

    /// <summary>
    /// Set by SetAvatar; while true the actor stays hidden until CheckInvisible finds every flag
    /// done, and it is then reset to false.
    /// </summary>
    private bool InvisibleUntilFin;
    protected GameObject mFeverEffect = null;
    protected GameObject mFeverLeft = null;
    protected GameObject mFeverRight = null;
    /// <summary>
    /// Filled by ActiveFeverEffect with six entries in a fixed order, and cleared when the fever
    /// effect is destroyed.
    /// </summary>
    protected List<GameObject> mBillBoardList = null;
    protected GameObject mFootEffect = null;
    protected bool mIsVisible = false;

    /// <summary>
    /// Tracks one dressing pass: bodyparts_todo holds slot data still to load, and finish_state
    /// maps keys built from the position plus "bptmsk" or "bptclr" (position 3 gives "3bptmsk") to
    /// whether that load is done.
    /// </summary>
    private class BodyPartTask
    {
        public Dictionary<int, BodyPartData> bodyparts_todo;
        public Dictionary<string, bool> finish_state;

        public BodyPartTask(Dictionary<int, BodyPartData> data)
        {
            bodyparts_todo = data;
            finish_state = new Dictionary<string, bool>();
        }

        /// <summary>
        /// Drops a slot from the pending data; Dictionary.Remove does nothing when the position is
        /// absent.
        /// </summary>
        public void CancelBptData(int pos)
        {
            bodyparts_todo.Remove(pos);
        }
    }

    /// <summary>
    /// 加载角色模型: 标记角色待加载
    /// </summary>
    public void Load(bool fastLoad, EntityType type)
    {
        WillLoadRole = true;
    }

    /// <summary>
    /// The head template resource is released here, before the base release runs.
    /// </summary>
    public override void Release()
    {
		if(ImpTmpResRef.Res!=null)
			ImpTmpResRef.Res.Release();

        base.Release();
    }

    /// <summary>
    /// Stores the flag, releases each slot resource that exists (the null-conditional calls skip
    /// empty ones) and unloads one music clip by its path.
    /// </summary>
    void OnFallback(bool val)
    {
        _Released = val;
        ImpTmpResRef.Res?.Release();
        Shoe.Res?.Release();
        Buttock.Res?.Release();
        Clothes.Res?.Release();
        Sock.Res?.Release();
        IDemoSystem.mSystemInterface.soundSystem.unloadMusic("ZALROVIA/Music/Common/DaiJi_Common_WM");
    }

    /// <summary>
    /// 每帧调用
    /// </summary>
    public void UpdateTianTianActor(float abstime, float dtime)
    {
        // Blink state advances before the base late update and the dance offset are applied.
        EarlyUpdate(abstime, dtime);
        LateUpdateActor(abstime, dtime);
    }
    private void UpdateBlink(float abstime,float dtime)
    {
        // Both timer fields start at 0, so with dtime at or above 0 the first call already passes
        // the interval test and blinks, then draws a real interval.
        mCurBlinkTime += dtime;

        // This deferred path and the timer below are independent, so both can trigger a blink in
        // the same call.
        if(mBlinkFlag == 1)
        {
            ++mBlinkFlag;
        }
        else if(mBlinkFlag == 2)
        {
            mBlinkFlag = 0;
            DoBlinkOnce();
        }


        // Example: an interval of 3.0 s at a dtime of 0.02 s fires after 150 updates, and the
        // timer then restarts from 0.
        if(mCurBlinkTime >= mBlinkInterval)
        {
            mCurBlinkTime = 0.0f;
            mBlinkInterval = UnityEngine.Random.Range(BLINK_INTERVAL_MIN,BLINK_INTERVAL_MAX);
            DoBlinkOnce();
        }
    }

	public void DoBlinkOnceNextFrame()
	{
		mBlinkFlag = 1;
	}

    /// <summary>
    /// Needs an action player and a loaded ImpTmpRes template; the template's mEyeAction indexes
    /// ImpTmpRes.eye_action_names to pick the clip, which plays on the blink channel before that
    /// channel's fade is set to 0.
    /// </summary>
    private void DoBlinkOnce()
    {
        ActionPlayer player = GetActionPlayer();
        if(player != null)
        {
            if (_Res != null && _Res is ImpTmpRes && ((ImpTmpRes)_Res).Res!=null)
            {
                player.PlayAction(ImpTmpRes.eye_action_names[((ImpTmpRes)_Res).Res.mEyeAction], BLINK_CHANNEL_INDEX);
                SetActionFade(BLINK_CHANNEL_INDEX, 0.0f);
            }
        }
    }

    /// <summary>
    /// Rewrites only the X rotation, through LimitedHandAngle or LimitedAnkleAngle, and keeps Y and
    /// Z. The hand bone is found under "Bip01 R/" by the body template's mExpressionBpt. Ankle
    /// bones are looked up on both sides by prefixing the side letter, so a name X gives "Bip01
    /// L/LX" and "Bip01 R/RX". Missing bones are skipped.
    /// </summary>
    private void DoFist(string action_name)
    {
        //ankle解决大猩猩

        if (_Res != null && _Res is Body && ((Body)_Res).Res != null)
        {
            string szPath = string.Format("Bip01 R/{0}", ((Body)_Res).Res.mExpressionBpt);
            GameObject finger = CommonTools.Find(gameObject, szPath);
            if (finger != null)
                finger.transform.localEulerAngles = new Vector3(LimitedHandAngle(finger.transform.localEulerAngles.x),
                    finger.transform.localEulerAngles.y, finger.transform.localEulerAngles.z);
        }

        if(ankle_bpt_name != null)
        {
            String szPath;
            szPath = string.Format("Bip01 L/L{0}", ankle_bpt_name);
            GameObject finger = CommonTools.Find(gameObject, szPath);
            if(finger != null)
            {
                finger.transform.localEulerAngles = new Vector3(LimitedAnkleAngle(finger.transform.localEulerAngles.x),
                    finger.transform.localEulerAngles.y, finger.transform.localEulerAngles.z);
            }

            szPath = string.Format("Bip01 R/R{0}", ankle_bpt_name);
            finger = CommonTools.Find(gameObject, szPath);
            if(finger != null)
            {
                finger.transform.localEulerAngles = new Vector3(LimitedAnkleAngle(finger.transform.localEulerAngles.x),
                    finger.transform.localEulerAngles.y, finger.transform.localEulerAngles.z);
            }
        }
    }

    /// <summary>
    /// Reverses DoFist on the same bones by setting their X rotation to 0 and keeping Y and Z.
    /// </summary>
    private void UndoFist(string action_name)
    {
        //ankle解决大猩猩
        
        if (_Res != null && _Res is Body && ((Body)_Res).Res != null)
        {
            string szPath = string.Format("Bip01 R/{0}", ((Body)_Res).Res.mExpressionBpt);
            GameObject finger = CommonTools.Find(gameObject, szPath);
            if (finger != null)
                finger.transform.localEulerAngles = new Vector3(0,
                    finger.transform.localEulerAngles.y, finger.transform.localEulerAngles.z);
        }

        if (ankle_bpt_name != null)
        {
            String szPath;
            szPath = string.Format("Bip01 L/L{0}", ankle_bpt_name);
            GameObject finger = CommonTools.Find(gameObject, szPath);
            if (finger != null)
            {
                finger.transform.localEulerAngles = new Vector3(0,
                    finger.transform.localEulerAngles.y, finger.transform.localEulerAngles.z);
            }

            szPath = string.Format("Bip01 R/R{0}", ankle_bpt_name);
            finger = CommonTools.Find(gameObject, szPath);
            if (finger != null)
            {
                finger.transform.localEulerAngles = new Vector3(0,
                    finger.transform.localEulerAngles.y, finger.transform.localEulerAngles.z);
            }
        }
    }

    public override void LateUpdateActor(float abstime, float dtime)
    {
        base.LateUpdateActor(abstime, dtime);


        // The root offset comes after the base update and is skipped while sitting or when no
        // DanceController is set.
        if (DanceController != null && !IsSit())
        {
            DanceController.UpdateOffsetRoot(abstime, dtime);
        }
    }

    public void EarlyUpdate(float abstime, float dtime)
    {
        UpdateBlink(abstime,dtime);
    }
    //在 中调用<SetBodyPart>之前先要调用这个方法清除Avatar原有的装备
    //<param name="items">原有的装备</param>
    public void RemoveBodyPart(List<ItemTemplate> items)
    {
        // m_AvatarInfo has no initializer, so it must be assigned before this call; SetAvatar
        // assigns it. Entries are matched by the position their class_type maps to, so any item of
        // the same class removes the stored one. Null items are skipped, and the remaining map is
        // dressed again.
        for (int i = 0; i < items.Count; i++)
        {
            ItemTemplate DetailInfo = items[i];
            if (DetailInfo == null)
                continue;

            // 存储avatar信息
            if (m_AvatarInfo.ContainsKey(UIItem.ITEMCLASS_TO_POSITION(DetailInfo.class_type)))
            {
                m_AvatarInfo.Remove(UIItem.ITEMCLASS_TO_POSITION(DetailInfo.class_type));
            }
        }

        DressBodyPart(AvatarInfo.ToBodyPartDataMap(m_AvatarInfo));
    }
   
    /// <summary>
    /// 给TianTianActor换装备
    /// </summary>
    /// <param name="items">装备数据</param>
    public void SetBodyPart(List<ItemTemplate> items)
    {
        // Pending tasks stop first; then each item is stored under its position. The old item is
        // removed before Add because Dictionary.Add throws on an existing key, so two items for
        // one position leave the later one.
        StopAllBptTask();

        for (int i = 0; i < items.Count; i++)
        {
            ItemTemplate DetailInfo = items[i];
            if (DetailInfo == null)
                continue;

            // 存储avatar信息
            if (m_AvatarInfo.ContainsKey(UIItem.ITEMCLASS_TO_POSITION(DetailInfo.class_type)))
            {
                m_AvatarInfo.Remove(UIItem.ITEMCLASS_TO_POSITION(DetailInfo.class_type));
            }

            m_AvatarInfo.Add(UIItem.ITEMCLASS_TO_POSITION(DetailInfo.class_type), DetailInfo);
        }

        DressBodyPart(AvatarInfo.ToBodyPartDataMap(m_AvatarInfo));

    }
    //<param name="datas">详细需要的信息的</param>
    protected void DressBodyPart(Dictionary<int, BodyPartData> datas)
    {
        // The task gets a copy of datas, so CancelBptData can remove slots from the task while
        // this loop still enumerates the caller's dictionary.
        BodyPartTask newTask = new BodyPartTask(new Dictionary<int, BodyPartData>(datas));
        int pos;
        var iter = datas.GetEnumerator();
        while (iter.MoveNext() == true)
        {
            pos = iter.Current.Key;
            BodyPartData bptData = iter.Current.Value;
            DressSlot(pos, bptData, newTask);


            // An empty name means the slot is being cleared. The bound bone group is released
            // (ARMS for hat and back, LEGS for cape and shoe), both flags are set done so they
            // cannot block CheckInvisible, and the slot is dropped from the pending data.
            if (bptData.bpt_name == "")
            {
                switch (pos)
                {
                    case AvatarInfo.BODY_HAT:
                        UnBindToBone(ARMS);
                        break;
                    case AvatarInfo.BODY_BACK:
                        UnBindToBone(ARMS);
                        break;
                    case AvatarInfo.BODY_CAPE:
                        UnBindToBone(LEGS);
                        break;
                    case AvatarInfo.BODY_SHOE:
                        UnBindToBone(LEGS);
                        break;
                }

                newTask.finish_state[pos + "bptmsk"] = true;
                newTask.finish_state[pos + "bptclr"] = true;
                newTask.CancelBptData(pos);

                m_WorkingOnTask[pos] = null;

                continue;
            }
        }

        // Stored under the shared key because OnBptBundleLoaded writes its flags to the task it
        // finds there.
        m_WorkingOnTask[AvatarInfo.TIANTIAN_BODYPART_COUNTS] = newTask;
    }

    // 空部位脱下部件; 否则经中间层加载并穿上, 完成时回调OnBptBundleLoaded
    private void DressSlot(int pos, BodyPartData bptData, BodyPartTask task)
    {
        if (bptData.bpt_name == "")
        {
            TakeOffBodyPart(pos);
            return;
        }
        // The flag is set false before the load starts so CheckInvisible waits for it. The same
        // key is passed as the callback parameter, so OnBptBundleLoaded knows which flag to mark.
        task.finish_state[pos + "bptmsk"] = false;
        LoadBodyPart(pos, bptData.bpt_name, bptData.bundle_name, OnBptBundleLoaded, pos + "bptmsk");
    }

    /// <summary>
    /// 停止所有Body Part Task. 
    /// 目前在换装的时候使用这个功能，变量m_WorkingOnTask 存储当前的换装task，在新的换装过程开始前应该终止掉正在进行中的task
    /// 用外不可见
    /// </summary>
    public void StopAllBptTask()
    {
        // Keys are copied first because assigning through the indexer while enumerating the
        // dictionary may invalidate the enumerator. Each running task gets its shared-key flags
        // marked done and its entry set to null, so CheckInvisible stops looking at it.
        List<int> keys = new List<int>(m_WorkingOnTask.Keys);
        for (int i = 0; i < keys.Count; ++i)
        {
            int pos = keys[i];
            if (m_WorkingOnTask[pos] != null)
            {
                m_WorkingOnTask[pos].finish_state[AvatarInfo.TIANTIAN_BODYPART_COUNTS + "bptmsk"] = true;
                m_WorkingOnTask[pos].finish_state[AvatarInfo.TIANTIAN_BODYPART_COUNTS + "bptclr"] = true;
                m_WorkingOnTask[pos] = null;
            }
        }
    }

    /// <summary>
    /// Returns at the first false flag in any non-null task. A task whose flags are all true is
    /// cleared, so later checks treat it as empty. For example, {"3bptmsk": true, "5bptmsk": false}
    /// returns early; when slot 5 reports, the map is cleared, the actor is revealed and the event
    /// fires.
    /// </summary>
    private void CheckInvisible()
    {
		var iter = m_WorkingOnTask.GetEnumerator();
        while (iter.MoveNext() == true)
        {
            BodyPartTask task = iter.Current.Value;
            if (task == null)
                continue;

            if (task.finish_state.Count != 0)
            {
                var keys = new List<string>(task.finish_state.Keys);
                for (int i = 0; i < keys.Count; ++i)
                {
                    string key = keys[i];
                    if (false == task.finish_state[key])
                    {
                        return;
                    }
                }
                task.finish_state.Clear();
            }
        }

        // Reveals the actor only when SetAvatar asked to keep it hidden, and resets the request so
        // the reveal happens once.
        if (InvisibleUntilFin)
        {
            SetVisible(true);
            InvisibleUntilFin = false;
        }

        if (AvatarFinishedEvent != null)
        {
            AvatarFinishedEvent();
        }
    }

    /// <summary>
    /// 单个bpt下载完成时的回调,当所有的bpt都返回时调用OnSetAvatarFinished
    /// </summary>
    private void OnBptBundleLoaded(string res, string resPath, bool success, object param)
    {
        // 头部模板载入后才有眨眼动作
        if (success && (string)param == AvatarInfo.BODY_HEAD + "bptmsk")
            ImpTmpResRef.Res = new AvatarPartRes();
        // param is the finish_state key that DressSlot registered. The flag is marked true even
        // when success is false, so a failed load still lets the avatar finish.
        m_WorkingOnTask[AvatarInfo.TIANTIAN_BODYPART_COUNTS].finish_state[(string)param] = true;
        CheckInvisible();
    }

    /// <summary>
    /// Steps run in this order: pending tasks stop, the actor may be hidden, the base model is
    /// reshaped when _Res is a Body, and each fashion slot is dressed and its module switched. Misc
    /// data, gender, the resizer and the stored dress map are updated last.
    /// </summary>
    public void SetAvatar(AvatarInfo info, bool InvisibleUntilFin = false)
    {
        StopAllBptTask();
        this.InvisibleUntilFin = InvisibleUntilFin;

        // 隐藏之后下载完解换装备
        if (InvisibleUntilFin)
        {
            SetVisible(false);
        }



        //变换美型
        //v 0 1 胖瘦

        if(_Res is Body)
        {
            ((Body)_Res).ReSetBaseModel(info.ShapeType.SexV0, info.ShapeType.FatV1);
        }

        
        // Stored before the loop so that callbacks fired during dressing find the task under the
        // shared key.
        m_WorkingOnTask[AvatarInfo.TIANTIAN_BODYPART_COUNTS] = new BodyPartTask(info.FashionSlot);
        var iter = info.FashionSlot.GetEnumerator();
        while (iter.MoveNext() == true)
        {
            int pos = iter.Current.Key;
            BodyPartData bptData = iter.Current.Value;
            DressSlot(pos, bptData, m_WorkingOnTask[AvatarInfo.TIANTIAN_BODYPART_COUNTS]);
            if (bptData.bpt_name == "")
            {
                switch (pos)
                {
                    case AvatarInfo.BODY_HAT:
                        UnBindToBone(ARMS);
                        break;
                    case AvatarInfo.BODY_BACK:
                        UnBindToBone(ARMS);
                        break;
                    case AvatarInfo.BODY_CAPE:
                        UnBindToBone(LEGS);
                        break;
                    case AvatarInfo.BODY_SHOE:
                        UnBindToBone(LEGS);
                        break;
                }

                m_WorkingOnTask[AvatarInfo.TIANTIAN_BODYPART_COUNTS].finish_state[pos + "bptmsk"] = true;
                m_WorkingOnTask[AvatarInfo.TIANTIAN_BODYPART_COUNTS].finish_state[pos + "bptclr"] = true;
                m_WorkingOnTask[AvatarInfo.TIANTIAN_BODYPART_COUNTS].CancelBptData(pos);

                m_WorkingOnTask[pos] = null;


                continue;
            }

			// For a filled slot, the existing resource switches its module to bpt_id; without a
			// resource, the part is fetched from its bundle by id. BODY_UPPER and BODY_OVERALL
			// both go through the Clothes avatar.
			switch(pos)
			{
			case AvatarInfo.BODY_UPPER:
                    if (Clothes.Res != null)
                        ((Clothes)TheAvatar).SwitchModule(Clothes.Res.Module, bptData.bpt_id);
                    else
                        ((Clothes)TheAvatar).chaBundle.GetBPTByID(bptData.bpt_id);
				break;
			case AvatarInfo.BODY_OVERALL:
                    if(Clothes.Res!= null)
                        ((Clothes)TheAvatar).SwitchModule(Clothes.Res.Module, bptData.bpt_id);
                    else
					    ((Clothes)TheAvatar).chaBundle.GetBPTByID(bptData.bpt_id);
				break;

			case AvatarInfo.BODY_SHOE:
                if (Shoe.Res != null)
                    ((Shoe)TheAvatar).SwitchModule(Shoe.Res.Module, bptData.bpt_id);
                else
    				((Shoe)TheAvatar).chaBundle.GetBPTByID(bptData.bpt_id);
				break;

			case AvatarInfo.BODY_BACK:
                    if(Buttock.Res!= null)
                        ((Buttock)_buttock).SwitchModule(Buttock.Res.Module, bptData.bpt_id);
                    else
					    ((Buttock)_buttock).chaBundle.GetBPTByID(bptData.bpt_id);
				break;

			case AvatarInfo.BODY_SOCK:
                    if(Sock.Res!= null)
                        ((Sock)_stocking).SwitchModule(Sock.Res.Module, bptData.bpt_id);
                    else
					    ((Sock)_stocking).chaBundle.GetBPTByID(bptData.bpt_id);
				break;

			case AvatarInfo.BODY_HEAD:
                    if(ImpTmpResRef.Res != null)
                        ((ImpTmpRes)_Res).SwitchModule(ImpTmpResRef.Res.Module, bptData.bpt_id);
                    else
					    ((ImpTmpRes)_Res).chaBundle.GetBPTByID(bptData.bpt_id);
				break;
			}
        }



        m_AvatarInfo = info.ToDressMap();


        // Skin_Up_L, Skin_Fo_L and Skin_Sit are used without null checks, so their Res must be
        // loaded here; Clothes gets the data only when loaded. Skin_Fo_L and Skin_Sit receive
        // knife and ponytail data but not hair data.
        Skin_Up_L.Res.MISC.KnifeData = info.KnifeMisc;
        if (Clothes.Res != null)
            Clothes.Res.MISC.KnifeData = info.KnifeMisc;
        Skin_Fo_L.Res.MISC.KnifeData = info.KnifeMisc;
        Skin_Sit.Res.MISC.KnifeData = info.KnifeMisc;

        Skin_Up_L.Res.MISC.HairData = info.HairMisc;
        if (Clothes.Res != null)
            Clothes.Res.MISC.HairData = info.HairMisc;

        Skin_Up_L.Res.MISC.PonytailData = info.PonyTailMisc;
        if (Clothes.Res != null)
            Clothes.Res.MISC.PonytailData = info.PonyTailMisc;
        Skin_Fo_L.Res.MISC.PonytailData = info.PonyTailMisc;
        Skin_Sit.Res.MISC.PonytailData = info.PonyTailMisc;

        // Gender and the resizer take the new shape before OnSwitchGender runs.
        gender = info.ShapeType.SexV0;
        m_Resizer.SetGender(info.ShapeType.SexV0, info.ShapeType.FatV1, info.ShapeType.ImpTmpID2);
        OnSwitchGender();



        WillLoadRole = true;
        _imp_id = info.ShapeType.ImpTmpID2;

        // 保存avatar信息
        m_AvatarInfo = info.ToDressMap();
    }


    /// <summary>
    /// 激活ChargingPower 特效
    /// </summary>
    /// <param name="active">True为激活，反之为关闭</param>
    public void ActiveFeverEffect(bool active)
    {
        // The effect is created once, and further calls with true do nothing while it exists. Its
        // hand children move onto the mFE_Left and mFE_Right bones with identity local transforms,
        // the root sits 0.33 above the actor with a Y scale of 1.05, and six billboard objects are
        // collected, with index 2 holding null.
        if (active)
        {
            if (mFeverEffect == null)
            {
                mFeverEffect = Instantiate(
                    ((GameObject)ResourceLoadManager.GetLoadedResource("UI/Game/Assets/Prefab/GameAsset/ChargingPower.prefab")),
                    Vector3.zero,
                    Quaternion.identity) as GameObject;
                var Left = CommonTools.GetUnityObjectInChildren(mFeverEffect, "EffAttachBip01 L Hand");
                var Right = CommonTools.GetUnityObjectInChildren(mFeverEffect, "EffAttachBip01 R Hand");
                mFeverLeft = Left;
                mFeverRight = Right;
                if (mFE_Left)
                {
                    Left.transform.parent = mFE_Left.transform;
                    Left.transform.localPosition = Vector3.zero;
                    Left.transform.localScale = Vector3.one;
                    Left.transform.localRotation = Quaternion.identity;
                }
                if (mFE_Right)
                {
                    Right.transform.parent = mFE_Right.transform;
                    Right.transform.localPosition = Vector3.zero;
                    Right.transform.localScale = Vector3.one;
                    Right.transform.localRotation = Quaternion.identity;
                }
                mFeverEffect.transform.parent = gameObject.transform;
                mFeverEffect.transform.localPosition = new Vector3(0, 0.33f, 0);
                mFeverEffect.transform.localScale = new Vector3(1, 1.05f, 1);
                mFeverEffect.transform.localRotation = Quaternion.identity;

                if (mBillBoardList == null)
                {
                    mBillBoardList = new List<GameObject>();
                }
                mBillBoardList.Add(CommonTools.GetUnityObjectInChildren(mFeverEffect, "om_bb_a_6m_freebie"));
                mBillBoardList.Add(CommonTools.GetUnityObjectInChildren(mFeverEffect, "om_bb_ribbon_watermelon"));
                mBillBoardList.Add(null);
                mBillBoardList.Add(CommonTools.GetUnityObjectInChildren(mFeverEffect, "om_bb_kuanshui_decal"));
                mBillBoardList.Add(CommonTools.GetUnityObjectInChildren(mFeverEffect, "om_bb_Duizdui_Decal"));
                mBillBoardList.Add(CommonTools.GetUnityObjectInChildren(mFeverEffect, "om_bb_Yongqi_Decal"));
            }
        }
        else
        {
            // A false request with no effect present does nothing.
            if (mFeverEffect != null)
            {
                mFeverEffect.transform.parent = null;
                GameObject.Destroy(mFeverEffect.gameObject);
                // 挂到手骨骼上的左右手特效不随特效根销毁
                GameObject.Destroy(mFeverLeft);
                GameObject.Destroy(mFeverRight);
                mFeverEffect = null;
                // Cleared so that the next activation refills the same six positions from index 0.
                mBillBoardList.Clear();
            }
        }
    }

    /// <summary>
    /// Uses the same create-once pattern as the fever effect; the foot effect sits 0.078 above the
    /// actor, and SetVisible applies to it as well.
    /// </summary>
    public void ActiveFootEffect(bool active)
    {
        if (active)
        {
            if (mFootEffect == null)
            {
                mFootEffect = Instantiate(
                    ((GameObject)ResourceLoadManager.GetLoadedResource("UI/Game/Assets/Prefab/GameAsset/FootSupport.prefab")),
                    Vector3.zero,
                    Quaternion.identity) as GameObject;
                mFootEffect.transform.parent = gameObject.transform;
                mFootEffect.transform.localPosition = new Vector3(0, 0.078f, 0);
            }
        }
        else
        {
            if (mFootEffect != null)
            {
                mFootEffect.transform.parent = null;
                GameObject.Destroy(mFootEffect.gameObject);
                mFootEffect = null;
            }
        }
    }
	/// <summary>
	/// Moves the actor's own hand attach children onto the hand bones, with zero local position,
	/// identity rotation and unit scale.
	/// </summary>
	public void AttachHandEffect()
	{
	  var Left = CommonTools.GetUnityObjectInChildren(gameObject, "EffAttachBip01 L Hand");
	  var Right = CommonTools.GetUnityObjectInChildren(gameObject, "EffAttachBip01 R Hand");
        if (mFE_Left)
        {
            Left.transform.parent = mFE_Left.transform;
            Left.transform.localPosition = Vector3.zero;
            Left.transform.localScale = Vector3.one;
            Left.transform.localRotation = Quaternion.identity;
        }
        if (mFE_Right)
        {
            Right.transform.parent = mFE_Right.transform;
            Right.transform.localPosition = Vector3.zero;
            Right.transform.localScale = Vector3.one;
            Right.transform.localRotation = Quaternion.identity;
        }
	}

    public override void SetVisible(bool bVisible)
    {
        // mIsVisible is read by SetAdornmentVisible to decide whether the idle clips get blended
        // out.
        mIsVisible = bVisible;
        base.SetVisible(bVisible);
        if (mFootEffect != null)
        {
            CommonTools.SetVisibleRecursive(mFootEffect, bVisible);
        }
    }

    /// <summary>
    /// A true request also shows the base model, while false only hides the named objects. BODY_ALL
    /// covers the head, back and upper groups; any other position touches one group. The
    /// suit_remove clip then plays once on layer and channel 2, run in reverse when hiding and
    /// forward from the end when showing.
    /// </summary>
    public void SetAdornmentVisible(bool isVisible, AvatarInfo.BodyPartPos bpp)
    {
        if(isVisible)
            base.SetVisible(isVisible);

		if(bpp == AvatarInfo.BodyPartPos.BODY_ALL || bpp==AvatarInfo.BodyPartPos.BODY_HEAD)
        	CommonTools.SetVisibleByNames(gameObject, isVisible, "imp_tmp_eye", "om_head_Hair", "om_head_Ponytail",
                                          "om_head_XiaopiT", "imp_tmp_headmesh_shao");

		if(bpp == AvatarInfo.BodyPartPos.BODY_ALL || bpp == AvatarInfo.BodyPartPos.BODY_BACK)
			CommonTools.SetVisibleByNames(gameObject, isVisible, "body_outside_Sock");

		if(bpp == AvatarInfo.BodyPartPos.BODY_ALL || bpp == AvatarInfo.BodyPartPos.BODY_UPPER)
			CommonTools.SetVisibleByNames(gameObject, isVisible, "om_body_koubanclo","om_body_kuzi", "om_body_shoutuan", "body_outside_MiaoQun", "om_body_huliao", "body_outside_Jiantou");

        if (Animation != null)
        {
            try
            {
                if (isVisible == false)
                {
                    Animation["suit_remove"].enabled = true;
                    Animation["suit_remove"].normalizedTime = 0.0f;
                    Animation["suit_remove"].normalizedSpeed = -1.0f;
                    Animation["suit_remove"].weight = 1.0f;
                }
                else
                {
                    Animation["suit_remove"].enabled = true;
                    Animation["suit_remove"].normalizedTime = 1.0f;
                    Animation["suit_remove"].normalizedSpeed = 1.0f;
                    Animation["suit_remove"].weight = 1.0f;
                }
                Animation["suit_remove"].layer = 2;

                GetActionChannelByIndex(2).Mode = PLAY_MODE.ACTION_PLAY_ONCE;
                PlayAction("suit_remove", 2);
                // When the actor is hidden, the current idle or idle_sit clip is blended to weight
                // 0.
                if (!mIsVisible)
                {
                    try
                    {
                        if (CommonTools.IsActionClipNameEqua(gameObject, "idle"))
                        {
                            Animation.Blend("idle", 0.0f);
                        }
                        else if (CommonTools.IsActionClipNameEqua(gameObject, "idle_sit"))
                        {
                            Animation.Blend("idle_sit", 0.0f);
                        }
                    }
                    catch (System.Exception e)
                    {
                    	
                    }

                }

            }
            catch (Exception e)
            {
                // A missing suit_remove clip makes the indexer return null and the property set
                // throw; the exception is logged only when ResourceLoadManager.Debug is on.
                if (ResourceLoadManager.Debug)
                {
                    DebugConsole.LogError("[TianTianActor]: suit_remove Lost");
                }
            }
        }
    }
}
