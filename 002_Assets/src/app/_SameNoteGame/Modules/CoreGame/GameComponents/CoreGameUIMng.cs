using System.Collections.Generic;
using UnityEngine;

public class CoreGameUIMng : CoreGameComponent
{
    public bool UseFeverEffect;
    private GameObject m_ui_root;
    private PanelCoreGame mPanelCoreGame;
    private List<GameObject> m_anchor_objs;
    private CoreGame m_Game;
    private Dictionary<string, List<EffectObject>> m_PandingEffects;
    private Dictionary<EffectWrapper.ReturnType, List<EffectObject>> m_NumberEffects;
    private List<EffectWrapper> m_effects;

    public CoreGameUIMng(GameObject uiRoot, CoreGame game)
    {
    }

    public void ActiveFeverEffect(bool active)
    {
    }

    public void ActiveItem(int type, bool active)
    {
    }

    public void changeChallengUI()
    {
    }

    public void hideExceptPauseButton()
    {
    }

    public void PlayResult(NoteResult res, Vector2 note_pos, float speed = 1)
    {
    }

    private void ReturnEffectObject(EffectWrapper obj)
    {
    }

    public void SetBloodPercent(float percent)
    {
    }

    public void SetChanllageTargetScore(int score)
    {
    }

    public void SetComboCount(int count)
    {
    }

    public void SetFeverPercent(float percent)
    {
    }

    public void SetProgressPercent(float percent)
    {
    }

    public void SetScore(int score)
    {
    }

    public void showHidePauseButton(bool show)
    {
    }

    public void ShowPropPanelAni()
    {
    }

    public void ShowStatistics(GameStatistics GameStat)
    {
    }

    public void ShowSucChanllageSign(bool suc)
    {
    }

    public void ShowTop(bool show)
    {
    }

    public void TrusteeshipEffect(EffectObject obj, EffectWrapper.ReturnType return_to = EffectWrapper.ReturnType.Null, string path = "")
    {
    }

    public override void UpdateComponent(int dtms, int timeStamp)
    {
    }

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
