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

    public PhoneInputSimulator()
    {
    }

    public void AddInput(int phase, Vector2 pos)
    {
    }
}
