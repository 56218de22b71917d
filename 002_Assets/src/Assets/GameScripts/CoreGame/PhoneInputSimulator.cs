/*
 * Queues simulated touches for CoreGame.Update, which maps each phase to a press, release or drag
 * and then clears the list. The position argument is accepted but not stored.
 */
using System.Collections.Generic;
using UnityEngine;

public class PhoneInput
{
    public int phase;
    public int fingerId;
}

public class PhoneInputSimulator
{
    private List<PhoneInput> phone_input_list;
    private int m_finger_index;

    // 触屏阶段, 同 Unity 的 TouchPhase
    public const int PHASE_BEGAN = 0;
    public const int PHASE_MOVED = 1;
    public const int PHASE_STATIONARY = 2;

    public PhoneInputSimulator()
    {
        phone_input_list = new List<PhoneInput>();
    }

    // 尚未被游戏取走的输入
    public List<PhoneInput> Inputs { get { return phone_input_list; } }

    // 模拟一次触屏; 每次按下换一个新手指
    public void AddInput(int phase, Vector2 pos)
    {
        // Each BEGAN starts a new finger id: BEGAN, MOVED, BEGAN gives 1, 1, 2, so the first id is
        // 1.
        if (phase == PHASE_BEGAN)
            m_finger_index++;
        PhoneInput input = new PhoneInput();
        input.phase = phase;
        input.fingerId = m_finger_index;
        phone_input_list.Add(input);
    }
}
