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
    }

    private void OnDestroy()
    {
    }

    private void Awake()
    {
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

    public void ChangeActorActions()
    {
    }

    private void OnClickCreate()
    {
    }

    private void OnCreateRoleReplyed(bool result, MobileCharInfo charInfo)
    {
    }

    private void OnChoseMale()
    {
    }

    private void OnChoseFemale()
    {
    }

    private void OnClickSelect()
    {
    }

    private void OnGenderChange()
    {
    }

    private void OnDialogCallback(object param)
    {
    }
}
