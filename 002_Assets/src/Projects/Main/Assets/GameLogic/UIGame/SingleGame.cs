using UnityEngine;
using System.Collections.Generic;

// 接收物流程类
public class BallNoteMng : CoreGameNoteManager
{
    protected Dictionary<int, GameNote> m_TouchNotes = null;
    protected List<int> m_EmptyTouchs = null;

    public BallNoteMng(CoreGame game)
        : base(game)
    {
    }

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
    }

    public void CheckNoteInput()
    {
    }

    public void OnPlayerPress(bool is_press)
    {
    }

    public void OnPlayerDrag()
    {
    }

    protected void AddEmptyTouch(int fingerid)
    {
    }

    protected void RemoveEmptyTouch(int finderid)
    {
    }

    protected void CheckEmptyEffect()
    {
    }
}

// 接收物游戏声音管理
public class BallSoundEffectMng : CoreGameSoundEffectMng
{
    public BallSoundEffectMng()
    {
    }
}

// 接收物游戏
public class SingleGame : CoreGame
{
    public SingleGame()
        : base()
    {
    }

    public override void Init()
    { }

    protected override CoreGameCameraMng CreateCameraMng()
    {
        return new SingleGameCameraMng(this);
    }

    protected override CoreGameNoteManager CreateNoteMng()
    {
        return new BallNoteMng(this);
    }

    protected override CoreGameSoundEffectMng CreateSoundEffectMng()
    {
        return new BallSoundEffectMng();
    }

    public override void Update(float t)
    {
   }

    public override void LateUpdate(float t)
    {
    }

    // 暂停
    public override void Pause()
    {
        base.Pause();
    }

    void DrawNoteEffect(GameNote note, NoteResult result, object param)
    {
    }
    private int naked_score;
    private void CalNakedScore(NoteResult ret)
    {
    }

    public override void FillGameResult()
	{
	}
}
