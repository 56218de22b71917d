/*
 * Offers a revive when the player runs out of health. The constructor asks the server for the
 * revive data and takes the length of its consume list as the revive limit; until that reply
 * arrives the limit is 0. OnRelive asks the server for the next revive. A successful reply counts
 * it, hides the panel, shows the resume effect and revives the player, while OnGiveUp ends the
 * game.
 */
using UnityEngine;

public class CoreGameRelivePanel : CoreGameComponent
{
    private CoreGame m_game;
    private bool m_is_waitfor;
    private EncryptInt m_relive_count;
    private EncryptInt m_relive_count2;
    private int relive_consume_num;
    private EffectObject mResumeEffect;
    private int m_TimeCount;
    private int m_EffectLength;
    private bool m_BeginCount;
    private GameObject m_panel;

    // 复活后的特效显示多久(毫秒)
    public const int RESUME_EFFECT_TIME = 3000;

    // 复活次数按服务器的复活价格表
    public CoreGameRelivePanel(CoreGame game)
    {
        m_game = game;
        m_relive_count = new EncryptInt();
        m_relive_count2 = new EncryptInt();
        m_panel = NGUITools.AddChild(game.UIRoot, (GameObject)Resources.Load("UI/CoreGame/RelivePanelClick"));
        m_panel.GetComponent<RelivePanelClick>().init(this);
        m_panel.SetActive(false);
        mResumeEffect = new EffectObject();
        m_EffectLength = RESUME_EFFECT_TIME;
        CallCenter.Instance.GetModule<IAdventure>().SendGetReliveData(delegate(ReliveData data)
        {
            relive_consume_num = data == null ? 0 : data.relive_consume_list.Count;
        });
    }

    // 血尽时: 正在等玩家选择, 或还能复活
    public bool CanRelive
    {
        // Example: with three entries in the list, three successful revives bring the count to 3,
        // which is not below 3, so only a panel already waiting still allows a revive.
        get { return m_is_waitfor || m_relive_count.Value < relive_consume_num; }
    }

    // 放弃: 这局结束
    public void OnGiveUp()
    {
        m_is_waitfor = false;
        m_panel.SetActive(false);
        m_game.handleSpecialOp(SpecialOpType.GiveUp, 0);
        m_game.StopGame();
    }

    private void OnPlayerReliveReply(int ret)
    {
        if (ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            MessageBox.Alert("", "复活失败 (" + ret + ")");
            // On failure the panel stays open and the player is still waited for.
            return;
        }
        m_relive_count.Value = m_relive_count.Value + 1;
        // The second counter is kept equal to the first.
        m_relive_count2.Value = m_relive_count.Value;
        m_is_waitfor = false;
        m_panel.SetActive(false);
        m_BeginCount = true;
        m_TimeCount = 0;
        mResumeEffect.gameObject.SetActive(true);
        m_game.handleSpecialOp(SpecialOpType.Relive, m_relive_count.Value);
        m_game.playerRelive();
    }

    // 第 n 次复活的价格由服务器按账号收取
    public void OnRelive()
    {
        // The number sent is the revive about to happen: 1 for the first.
        CallCenter.Instance.GetModule<IAdventure>().SendPlayerRelive(OnPlayerReliveReply, m_relive_count.Value + 1);
    }

    public void ShowPanel()
    {
        m_is_waitfor = true;
        m_panel.SetActive(true);
    }

    public override void Release()
    {
        Object.Destroy(m_panel);
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
        if (m_BeginCount)
            m_BeginCount = CountEffect(mResumeEffect, ref m_TimeCount, m_EffectLength, dtms);
    }
}
