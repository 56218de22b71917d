/*
 * Updates the in-game HUD through the PanelCoreGame on the UI root: score, combo, health, fever
 * and progress bars, condition colour, prop items and challenge marks. It also keeps pools of
 * effect objects. TrusteeshipEffect shows an effect for EFFECT_LENGTH ms, and UpdateComponent then
 * hides it and puts it back in the pool named by its return type. GetPandingEffect reuses pooled
 * judgment effects by resource path.
 */
using System.Collections.Generic;
using UnityEngine;

public class CoreGameUIMng : CoreGameComponent
{
    /// <summary>
    /// When false, the fever effect stays hidden even while fever is on.
    /// </summary>
    public bool UseFeverEffect;
    private GameObject m_ui_root;
    private PanelCoreGame mPanelCoreGame;
    private List<GameObject> m_anchor_objs;
    private CoreGame m_Game;
    /// <summary>
    /// Returned judgment effects, keyed by resource path.
    /// </summary>
    private Dictionary<string, List<EffectObject>> m_PandingEffects;
    /// <summary>
    /// Returned number effects, keyed by their return type.
    /// </summary>
    private Dictionary<EffectWrapper.ReturnType, List<EffectObject>> m_NumberEffects;
    private List<EffectWrapper> m_effects;

    // 交给界面管理的特效显示多久(毫秒)
    private const int EFFECT_LENGTH = 500;

    public CoreGameUIMng(GameObject uiRoot, CoreGame game)
    {
        m_ui_root = uiRoot;
        m_Game = game;
        UseFeverEffect = true;
        mPanelCoreGame = uiRoot.GetComponent<PanelCoreGame>();
        m_anchor_objs = new List<GameObject>();
        m_PandingEffects = new Dictionary<string, List<EffectObject>>();
        m_NumberEffects = new Dictionary<EffectWrapper.ReturnType, List<EffectObject>>();
        m_effects = new List<EffectWrapper>();
        // Runs after mPanelCoreGame is set, so the fever effect starts hidden.
        ActiveFeverEffect(false);
    }

    public void ActiveFeverEffect(bool active)
    {
        mPanelCoreGame.FeverEffect.SetActive(active && UseFeverEffect);
    }

    public void ActiveItem(int type, bool active)
    {
        // type indexes the Items list directly, so it must be a valid index.
        mPanelCoreGame.Items[type].SetActive(active);
    }

    public void changeChallengUI()
    {
        // The challenge layout shows the target score and starts with the success sign hidden.
        mPanelCoreGame.TargetScore.gameObject.SetActive(true);
        mPanelCoreGame.ChallengeSign.SetActive(false);
    }

    public void hideExceptPauseButton()
    {
        ShowTop(false);
        showHidePauseButton(true);
    }

    public void PlayResult(NoteResult res, Vector2 note_pos, float speed = 1)
    {
        mPanelCoreGame.Result.text = res.ToString();
    }

    // 特效用完: 隐藏, 放回它来自的池
    private void ReturnEffectObject(EffectWrapper wrapper)
    {
        wrapper.m_effect.gameObject.SetActive(false);
        // Panding effects are pooled by path, Number and Number_Root effects by return type; Null
        // effects are only hidden and then dropped.
        if (wrapper.ReturnTo == EffectWrapper.ReturnType.Panding)
        {
            if (!m_PandingEffects.ContainsKey(wrapper.m_path))
                m_PandingEffects[wrapper.m_path] = new List<EffectObject>();
            m_PandingEffects[wrapper.m_path].Add(wrapper.m_effect);
        }
        else if (wrapper.ReturnTo != EffectWrapper.ReturnType.Null)
        {
            if (!m_NumberEffects.ContainsKey(wrapper.ReturnTo))
                m_NumberEffects[wrapper.ReturnTo] = new List<EffectObject>();
            m_NumberEffects[wrapper.ReturnTo].Add(wrapper.m_effect);
        }
    }

    public void SetBloodPercent(float percent)
    {
        mPanelCoreGame.Blood.value = percent;
    }

    public void SetChanllageTargetScore(int score)
    {
        mPanelCoreGame.TargetScore.text = score.ToString();
    }

    public void SetComboCount(int count)
    {
        mPanelCoreGame.Combo.text = count.ToString();
    }

    public void SetFeverPercent(float percent)
    {
        mPanelCoreGame.Fever.value = percent;
    }

    public void SetProgressPercent(float percent)
    {
        mPanelCoreGame.Progress.value = percent;
    }

    public void SetScore(int score)
    {
        mPanelCoreGame.Score.text = score.ToString();
    }

    // 过关条件的文字颜色: 已达成绿, 已失败红, 未定白
    public void SetConditionState(LevelCondition.CanThrough res)
    {
        mPanelCoreGame.Condition.color = res == LevelCondition.CanThrough.Yes ? Color.green : res == LevelCondition.CanThrough.No ? Color.red : Color.white;
    }

    public void showHidePauseButton(bool show)
    {
        mPanelCoreGame.PauseButton.SetActive(show);
    }

    public void ShowPropPanelAni()
    {
        mPanelCoreGame.PropPanel.SetActive(true);
    }

    public void ShowStatistics(GameStatistics GameStat)
    {
        SetScore(GameStat.Score);
        SetComboCount(GameStat.Combo);
        // Health is shown as a fraction of GameStatistics.MAX_HP.
        SetBloodPercent(GameStat.HP / GameStatistics.MAX_HP);
    }

    public void ShowSucChanllageSign(bool suc)
    {
        mPanelCoreGame.ChallengeSign.SetActive(suc);
    }

    public void ShowTop(bool show)
    {
        mPanelCoreGame.Top.SetActive(show);
    }

    // 取 path 的判定特效: 池里有放回的就复用
    public EffectObject GetPandingEffect(string path)
    {
        List<EffectObject> pool;
        if (!m_PandingEffects.TryGetValue(path, out pool) || pool.Count == 0)
            return new EffectObject();
        // Takes the most recently returned effect; when none is pooled for the path, a new
        // EffectObject is made.
        EffectObject obj = pool[pool.Count - 1];
        pool.RemoveAt(pool.Count - 1);
        return obj;
    }

    // 接管一个特效: 显示 EFFECT_LENGTH 毫秒后放回 return_to
    public void TrusteeshipEffect(EffectObject obj, EffectWrapper.ReturnType return_to = EffectWrapper.ReturnType.Null, string path = "")
    {
        EffectWrapper wrapper = new EffectWrapper();
        wrapper.m_effect = obj;
        wrapper.m_length = EFFECT_LENGTH;
        // The default Null means the effect is hidden but not pooled afterwards.
        wrapper.ReturnTo = return_to;
        wrapper.m_path = path;
        obj.gameObject.SetActive(true);
        m_effects.Add(wrapper);
    }

    public override void UpdateComponent(int dtms, int timeStamp)
    {
        // Walks backwards so RemoveAt does not skip the next wrapper. Example: with 16 ms frames,
        // a 500 ms effect is returned on its 32nd update, at 512 ms.
        for (int i = m_effects.Count - 1; i >= 0; i--)
        {
            m_effects[i].m_cur_time += dtms;
            if (m_effects[i].m_cur_time < m_effects[i].m_length)
                continue;
            ReturnEffectObject(m_effects[i]);
            m_effects.RemoveAt(i);
        }
    }

    /// <summary>
    /// An effect in use, with its length, elapsed time, the pool to return to and its resource
    /// path.
    /// </summary>
    public class EffectWrapper
    {
        public EffectObject m_effect;
        public int m_length;
        public int m_cur_time;
        public ReturnType ReturnTo;
        public string m_path;

        public enum ReturnType
        {
            Null,
            Panding,
            Number,
            Number_Root
        }
    }
}
