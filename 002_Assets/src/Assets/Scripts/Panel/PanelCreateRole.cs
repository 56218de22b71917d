/*
 * Character creation screen. Awake builds a male and a female actor with idle actions and shows
 * the gender window, and Start asks the server for a name. Choosing a gender picks that actor,
 * hides the other and opens the creation window; Update then animates the chosen actor. Creating
 * sends the chosen gender. Success stores the returned character and goes to the lobby, while
 * failure shows an alert and then fetches a new name.
 */
using BaseUtilV2;
using UnityEngine;

public class PanelCreateRole : MonoBehaviour
{
    public GameObject winXB;
    public GameObject winCR;
    public Camera PlayerCamera;
    public UILabel labelSelect;
    public GameObject effectCR;
    private Gender mGender;
    private TianTianActor mMale;
    private TianTianActor mFemale;
    private TianTianActor mPlayerActor;
    private float lastDoActionTm;
    private int index;

    public PanelCreateRole()
    {
        // Male until a gender is chosen.
        mGender = Gender.Male;
    }

    private void OnDestroy()
    {
        if (mMale != null)
            mMale.Release();
        if (mFemale != null)
            mFemale.Release();
    }

    private void Awake()
    {
        winXB.SetActive(true);
        winCR.SetActive(false);
        effectCR.SetActive(false);
        mMale = ResourceManager.Instance.LoadActorFromChachType(default(UnitType), 0, EntityType.ENTITY_TYPE_LOCALPLAYER, ActorCacheType.ACTOR_UI);
        mMale.SetAvatar(new AvatarInfo { Sex = (int)Gender.Male });
        mFemale = ResourceManager.Instance.LoadActorFromChachType(default(UnitType), 0, EntityType.ENTITY_TYPE_LOCALPLAYER, ActorCacheType.ACTOR_UI);
        mFemale.SetAvatar(new AvatarInfo { Sex = (int)Gender.Female });
    }

    private void Start()
    {
        OnClickSelect();
    }

    private void Update()
    {
        // Nothing animates until a gender is chosen.
        if (mPlayerActor == null)
            return;
        mPlayerActor.UpdateTianTianActor(Time.time, Time.deltaTime);
        // The action changes every 5 s. lastDoActionTm starts at 0, so a gender chosen after 5 s
        // changes action on its first frame.
        if (Time.time - lastDoActionTm > 5f)
            ChangeActorActions();
    }

    public void ChangeActorActions()
    {
        CharacterAction[] actions = mPlayerActor.mData.Actions;
        // Steps through the actions in a cycle, so with 3 actions index goes 1, 2, 0; at least one
        // action is required.
        index = (index + 1) % actions.Length;
        mPlayerActor.PlayAction(actions[index].Name, 0);
        lastDoActionTm = Time.time;
    }

    private void OnClickCreate()
    {
        // A blank name stops creation with an alert.
        if (string.IsNullOrEmpty(labelSelect.text))
        {
            MessageBox.Alert("", "名字不能为空", OnDialogCallback, null);
            return;
        }
        effectCR.SetActive(true);
        // Only the server's success code counts as a created role.
        CallCenter.Instance.GetModule<IPlayerInfo>().SendCreatRole(mGender, (ret, info, param) => OnCreateRoleReplyed(ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS, info), null);
    }

    private void OnCreateRoleReplyed(bool result, MobileCharInfo charInfo)
    {
        effectCR.SetActive(false);
        if (!result)
        {
            MessageBox.Alert("", "创建角色失败", OnDialogCallback, null);
            return;
        }
        // The character info is stored before switching to the lobby.
        DataManager.Instance.CharInfo = charInfo;
        SwitchStateHelper.SwitchStateWithoutAni(MainStateManager.State.Lobby, null);
    }

    private void OnChoseMale()
    {
        mGender = Gender.Male;
        OnGenderChange();
    }

    private void OnChoseFemale()
    {
        mGender = Gender.Female;
        OnGenderChange();
    }

    private void OnClickSelect()
    {
        // 服务器随机取一个名字, 创建时使用
        CallCenter.Instance.GetModule<IPlayerInfo>().SendGetRoleInfo(delegate(int nRet, MobileCharInfo info, object param)
        {
            // The name is replaced only on success with non-null info.
            if (nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS && info != null)
                labelSelect.text = info.nick;
        }, null);
    }

    private void OnGenderChange()
    {
        mPlayerActor = mGender == Gender.Male ? mMale : mFemale;
        mMale.SetVisible(mGender == Gender.Male);
        mFemale.SetVisible(mGender == Gender.Female);
        winXB.SetActive(false);
        winCR.SetActive(true);
    }

    private void OnDialogCallback(object param)
    {
        // After an alert is dismissed, a new name is requested.
        OnClickSelect();
    }
}
