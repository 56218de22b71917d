/*
 * Shows a private chat screen with one friend: it shows their name, cloth-rank badge and a
 * rotatable 3D model, loads the chat history, and sends new text messages. OnEnterUI resets the
 * screen for the current LD.ChatPlayer, clears old rows, rebuilds the model and requests history
 * asynchronously. Both history results and confirmed sends go through CreateChatList, which stacks
 * rows downward under mListRoot. Each Update refreshes the remaining-character counter and trims
 * the oldest row while there are more than MAX_CHAT_ITEMS. It also makes the model play a random
 * action after a warm-up and then every five seconds.
 */
using UnityEngine;
using System.Collections.Generic;
using libx;

public class ChatUI : MonoBehaviour
{
    private const int MAX_CHAT_ITEMS = 5;

    private const int MAX_CONTINUOUS_WORDS = 5;

    private const int MAX_EDIT_WORDS = 20;                              //输入框中最多的字数

    private const float ITEM_SPACE = 60f;                               //聊天列表中每条的间距

    public UIInput mInput;

    public UILabel mPlayerNameLable;

    public UILabel mLeftWordsLable;

    public UIImageButton mSendButton;

    public UISprite mClothRankSp;

    public Transform mListRoot;

    public LobbyMain mMain;

    /// <summary>
    /// Chat rows in display order, oldest first; CreateChatList appends and Update removes from the
    /// front.
    /// </summary>
    private List<GameObject> mItemList = new List<GameObject>();

    private TianTianActor mPlayerActor;

    private AvatarInfo mAvatar;

    private int mClothRank;

    /// <summary>
    /// Frame counter for the warm-up before the first model action, capped at
    /// Application.targetFrameRate.
    /// </summary>
    private int frames;

    private bool seted = false;

    private int selfContinuousWords = 0;

    private int theirContinuousWords = 0;

    /// <summary>
    /// Time.time of the last action that actually played; Update compares against it for the
    /// five-second interval.
    /// </summary>
    private float lastDoActionTm = 0;

    private int index = 0;

    void OnDestroy()
    {
        ReleasePlayer();
    }

    public void OnLeaveUI()
    {
        
        gameObject.SetActive(false);
    }

    public void OnEnterUI()
    {
        FriendsInfo friend = LD.ChatPlayer;
        int playerUID = friend.mUid;
        mPlayerNameLable.text = friend.mNickName;
        TianTianInfo info = GameCenter.mTianTian.GetPlayerInfo(playerUID);
        mAvatar = info.mAvatar;
        mClothRank = info.mClothRank;
        /// 名字展示特效
        mClothRankSp.spriteName = ItemData.CLOTH_RANK_SPRITE[mClothRank - 1];
        mClothRankSp.MakePixelPerfect();
        // The previous model is released before a new one is built, so switching friends never
        // leaves two actors loaded.
        ReleasePlayer();
        InitPlayer();
        //换了聊天对象: 清掉上一位的聊天条目
        for (int i = 0; i < mItemList.Count; i++)
        {
            Destroy(mItemList[i]);
        }
        mItemList.Clear();
        //聊天界面 打开时同时请求聊天天记录
        NetBase.GetHistoryRecord(friend.mUid, (ret, chats) =>
        {
            if (ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS) return;
            List<ChatContentInfo> ls = new List<ChatContentInfo>();
            for (int i = 0; i < chats.Length; i++)
            {
                var chat = chats[i];
                // Only records with a single child of text type are shown; multi-part and non-text
                // messages are dropped.
                if (chat.mContentChild.Length > 1)
                {
                    continue;
                }

                var item = chat.mContentChild[0];
                if (item.mType != (int)MSG_TYPE.MSG_TYPE_TEXT)
                {
                    continue;
                }
                ls.Add(chat);
            }
            this.CreateChatList(ls);
        });

        gameObject.SetActive(true);
    }

    private void CreateChatList(List<ChatContentInfo> ls)
    {
        GameObject prefab = LD.Load("UIChatShow");
        if (prefab == null) return;
        //接在列表最后一条的下面
        Vector3 ps = mItemList.Count > 0 ? mItemList[mItemList.Count - 1].transform.localPosition : Vector3.zero;
        for (int i = 0; i < ls.Count; i++)
        {
            GameObject obj = NGUITools.AddChild(mListRoot.gameObject, prefab);
            ChatContentItem item = obj.GetMissingComponent<ChatContentItem>();
            item.Set(ls[i]);
            mItemList.Add(obj);
            // The first row ever added keeps the start position, and every later row moves down
            // 60. For example, three rows added to an empty list sit at y 0, -60 and -120.
            if (mItemList.Count > 1)
                ps.y -= ITEM_SPACE;
            // The 0.01 second tween moves the row to its slot almost at once.
            TweenPosition.Begin(obj, 0.01f, ps);
        }

        index = mItemList.Count - 1;
    }

    void OnClickGoBack()
    {
        mInput.isSelected = false;
        mMain.GoBackToPrevUI();
    }

    void OnClickSend()
    {
        if (mInput.value.Length == 0)
            return;

        // UTF-16 uses two bytes per code unit, so the limit is 20 code units. A 21-character text
        // gives 42 bytes, which is more than 40, so it is rejected and cleared without sending.
        if (System.Text.Encoding.Unicode.GetByteCount(mInput.value) > MAX_EDIT_WORDS * 2)
        {
            GameUI.tipManagger.OnPromptEvent("*您的压力太大了，要注意个人形象哦*");
            mInput.value = "";
        }
        else
        {
            mInput.isSelected = false;
            SendMiniMessage(mInput.value);
            mInput.value = "";
        }
        LD.Play(SOUND.UICLICK);
    }

    public void OnInputSubmit()
    {
        if (mInput.value.Length == 0)
            return;
        mInput.isSelected = false;
        mInput.text = "";
    }

    /// <summary>
    /// 发送小信封
    /// </summary>
    /// <param name="msg">外面传进来的数据</param>
    private void SendMiniMessage(string msg)
    {
        uint uid;
        FriendsInfo friend = LD.ChatPlayer;
        ///改成了非道友也可以私聊
        uid = (uint)friend.mUid;

        var content = new List<MsgContentInfo>();
        var child = new MsgContentInfo();
        child.mType = (int)MSG_TYPE.MSG_TYPE_TEXT;
        child.mText = msg;
        content.Add(child);
        // The row is not added here; it appears only when the server callback reports success and
        // returns the stored records.
        SocialManager.Instance.SendChat(uid, content, SendMiniMessageCallBack);
    }

    private void SendMiniMessageCallBack(int nRet, List<ChatContentInfo> contents, object param)
    {
        /// 发送消息成功
        if (nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            return;
        }
        CreateChatList(contents);
    }

    /// <summary>
    /// 添加对方发送聊天内容
    /// </summary>
    /// <param name="text">聊天内容</param>
    private void AddTheirTalkContent(string text)
    {
        FriendsInfo friend = LD.ChatPlayer;
        ChatContentInfo info = new ChatContentInfo();
        info.mSendTime = (int)TimeUtils.GetTimeStamp();
        info.mReceiveTime = 0;
        info.mId = 0;
        // Both branches give the local account id, so the local player is always the target of
        // this incoming message.
        info.mTargetUid = (uint)(LD.AccountInfo.AccountID == friend.mUid ? friend.mUid : LD.AccountInfo.AccountID);
        info.mSourceUid = (uint)friend.mUid;
        info.mContentType = 0;
        MsgContentInfo[] contents = new MsgContentInfo[1];
        contents[0] = new MsgContentInfo();
        contents[0].mType = (int)MSG_TYPE.MSG_TYPE_TEXT;
        contents[0].mText = text;
        info.mContentChild = contents;
        List<ChatContentInfo> ls = new List<ChatContentInfo>();
        ls.Add(info);
        CreateChatList(ls);
    }

    void Update()
    {
        // The counter counts characters, while the send check counts bytes, so for the same text
        // it can differ from the limit enforced in OnClickSend.
        mLeftWordsLable.text = (MAX_EDIT_WORDS - mInput.value.Length).ToString();

        if (frames < Application.targetFrameRate)
            frames++;

        // This runs once, after targetFrameRate frames. When targetFrameRate is zero or negative,
        // the check passes on the first frame.
        if (!seted && frames >= Application.targetFrameRate)
        {
            seted = true;

            this.ChangeActorActions();
        }

        //清理item
        if (mItemList.Count > MAX_CHAT_ITEMS)
        {
            GameObject item = mItemList[0];
            mItemList.RemoveAt(0);

            ChatContentItem chatItem = item.GetMissingComponent<ChatContentItem>();
            if (chatItem != null)
            {
                chatItem.Clear();
            }
            Destroy(item);
        }

        //每隔5秒做个动作
        if ((Time.time - lastDoActionTm) > 5.0f)
        {
            this.ChangeActorActions();
        }
    }

    /// <summary>
    /// 设置人物動作
    /// </summary>
    public void ChangeActorActions()
    {
        if (mPlayerActor != null)
        {
            CharacterAction[] actions = mPlayerActor.mData.Actions;

            // The integer overload of Random.Range excludes the maximum, so every index is valid.
            int i = UnityEngine.Random.Range(0, actions.Length);

            CharacterAction act = actions[i];

            // Only single actions or common-type actions are played; other picks are skipped
            // without changing the timer.
            if (act.IsSingleAction || act.Type == ClothAct.ACT_COMMON)
            {
                mPlayerActor.PlayAction(actions[i].Name, 0);
                lastDoActionTm = Time.time;
            }
        }
    }

    private void InitPlayer()
    { //模型以大厅模型为基础，并不需要天梯模型

        int characterUIPos = 2;
        int characterPos = 0;

        mPlayerActor = ResourceManager.Instance.LoadActorFromChachType((UnitType)mAvatar.mChacType, characterPos, EntityType.ENTITY_TYPE_LOCALPLAYER, ActorCacheType.ACTOR_UI);
        mPlayerActor.SetAvatar(mAvatar);
        /// UI模型不使用快速加载
        mPlayerActor.Load(false, EntityType.ENTITY_TYPE_LOCALPLAYER);
        mPlayerActor.mData.UIlayerPos = characterUIPos;
        //人物模型音效
        SOUND soundEff = SOUND.CHARATORSHOW;
        LegendaryClothSoundMap LEGENDARY_SOUND;
        LEGENDARY_SOUND = mAvatar.GetSoundEffect();

        // With a legendary sound map, the class-specific show sound comes from the map; otherwise
        // fixed per-class sounds are used. Other character types keep CHARATORSHOW.
        if (LEGENDARY_SOUND != null)
        {
            if (mAvatar.mChacType == (int)CHAC_TYPE.CHAC_ZHANSHI)
            {
                soundEff = LEGENDARY_SOUND.ZHangeOneShow;
            }
            if (mAvatar.mChacType == (int)CHAC_TYPE.CHAC_GONGJIANSHOU)
            {
                soundEff = LEGENDARY_SOUND.ZHangeTwoShow;
            }
            if (mAvatar.mChacType == (int)CHAC_TYPE.CHAC_FASHI)
            {
                soundEff = LEGENDARY_SOUND.ZHangeThreeShow;
            }
        }
        else
        {
            if (mAvatar.mChacType == (int)CHAC_TYPE.CHAC_ZHANSHI)
            {
                soundEff = SOUND.CHARATORSHOW_01;
            }
            if (mAvatar.mChacType == (int)CHAC_TYPE.CHAC_GONGJIANSHOU)
            {
                soundEff = SOUND.CHARATORSHOW_02;
            }
            if (mAvatar.mChacType == (int)CHAC_TYPE.CHAC_FASHI)
            {
                soundEff = SOUND.CHARATORSHOW_03;
            }
        }
        Global.m_gmSoundCtl.CreateSoundList(SOUND_LIST.SOUND_GAMESHOW, soundEff, mPlayerActor.transform.position);
        
    }

    private void ReleasePlayer()
    {
        if (mPlayerActor != null)
        {
            mPlayerActor.Release();
            mPlayerActor = null;
        }
    }

    //拖动物体滚动视口的方式
    public void OnDrag3DViewPort(Vector2 delta)
    {
        if (mPlayerActor != null)
        {
            // The model turns 0.3 degrees per pixel of horizontal drag, in the opposite direction:
            // a drag with delta.x 100 turns it -30 degrees around the Y axis.
            mPlayerActor.transform.rotation *= Quaternion.Euler(0, -0.3f * delta.x, 0);
        }
    }
}
