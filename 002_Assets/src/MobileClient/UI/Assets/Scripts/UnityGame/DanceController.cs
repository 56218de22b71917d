/*
 * Drives a TianTianActor through a list of action names in step with the music, one step per bar
 * of four beats. SetActions stores the list and the BPM, and StartAction fixes the start time.
 * UpdateOffsetRoot, called each frame with the absolute time, starts the next action when its bar
 * is reached and holds it for the bar count of its ActionSeq. The file also holds EncryptInt, an
 * int kept only as XOR-masked bytes.
 */
using UnityEngine;
using System.Collections.Generic;
using BaseUtil;

public class DanceController
{
	ActionMng m_ActionMng;

	TianTianActor m_Actor;

	List<string> m_Actions;

	int m_next_action_index;

	bool m_IsActionStart;

    public bool LoopDance;
	
	float m_start_time;
	
    float m_cur_action_end;

    float BPM;

    int m_last_bar;

    string m_cur_action;
	
	public DanceController(TianTianActor actor)
	{
		m_Actor = actor;
		// Taken once at construction. If it is null, no sequence is ever found and every action
		// lasts one bar.
		m_ActionMng = GameWorld.Instance.m_ActionMng;
	}
	
	public void SetActions( List<string> action_list, float bpm)
	{
		StopAction();
		BPM = bpm;
		m_Actions = action_list;
		m_next_action_index = 0;
	}

	public void StartAction(float begintime)
	{
		m_IsActionStart = true;
		m_start_time = begintime;
		if(m_Actions != null)
		{
			m_cur_action_end = m_start_time;
			m_next_action_index = 0;
			m_last_bar = -1;
		}
	}

	public void StopAction()
	{
		if (m_IsActionStart == true)
		{
			m_IsActionStart = false;
			m_cur_action_end = 0;
			m_start_time = 0;
			m_cur_action = null;
		}
	}

	// 每帧调用: 按小节(四拍)推进动作, 换动作时按其动作序列的根骨骼偏移调整角色
	public void UpdateOffsetRoot(float abstime, float dtime)
	{
		if (!m_IsActionStart || m_Actions == null || m_Actions.Count == 0 || BPM <= 0)
			return;

		// Example: BPM 120 gives a 2-second bar. An action whose sequence has len 4 and starts at
		// bar 0 sets its end 8 seconds after the start, so the next action starts at bar 4.
		float bar_time = 4 * 60.0f / BPM;
		int bar = (int)((abstime - m_start_time) / bar_time);
		// m_last_bar keeps one bar from starting two actions; the +0.5 rounds the stored end back
		// to a whole bar.
		if (bar != m_last_bar && bar >= (int)((m_cur_action_end - m_start_time) / bar_time + 0.5f))
		{
			m_last_bar = bar;
			if (m_next_action_index >= m_Actions.Count)
			{
				// Without LoopDance the list plays once; each later bar then returns here and
				// starts nothing.
				if (!LoopDance)
					return;
				m_next_action_index = 0;
			}
			m_cur_action = m_Actions[m_next_action_index];
			PlayerDoAction(m_next_action_index);
			ActionSeq seq = m_ActionMng != null ? m_ActionMng.GetActionSeq(m_cur_action) : null;
			m_cur_action_end = m_start_time + (bar + (seq != null && seq.len > 0 ? seq.len : 1)) * bar_time;
			// offsetX goes to x and offsetY to z, while y is kept.
			if (seq != null)
				m_Actor.transform.localPosition = new Vector3(seq.offsetX, m_Actor.transform.localPosition.y, seq.offsetY);
			++m_next_action_index;
		}
	}

	void PlayerDoAction(int index)
	{
		if(m_Actions.Count == 0)
		{
			return;
		}
		else if(index >= m_Actions.Count)
		{
			return;
		}
		else
		{
			if (m_Actor != null)
			{
				string action_name = m_Actions[m_next_action_index];
				m_Actor.PlayAction(action_name, 0.1f);
                m_Actor.PlayExtraAnimation(action_name);
			}
		}
	}
}


public class EncryptInt
{
    byte[][] data;
    // 存的是与 KEY 异或后的字节
    const int KEY = 0x5A3C96E1;
    public int Value
    {
        get
        {
            // Reads 0 until Value is first set.
            return data == null ? 0 : System.BitConverter.ToInt32(data[0], 0) ^ KEY;
        }
        set
        {
            data = new byte[][] { System.BitConverter.GetBytes(value ^ KEY) };
        }
    }
}
