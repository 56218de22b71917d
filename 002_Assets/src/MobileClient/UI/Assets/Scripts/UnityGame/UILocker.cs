/*
 * Tracks named UI locks in a static set of keys, and IsLocked is true while any is held. Locking
 * shows the UICaptureScreen background unless the current state has no UI name or is the login
 * state. Releasing the last lock hides that background and queues an empty SimpleCall whose
 * completion sets sUnlocking. A lock taken while sUnlocking is set skips the background once and
 * clears the flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static partial class UILocker
{
    /// <summary>
    /// Keys are lock names and each value equals its key, so the map works as a set; any method
    /// creates it on first use.
    /// </summary>
    static Dictionary<string, string> s_Lockers = null;
    const int DELAY_COUNT = 3;
    static bool sUnlocking = false;
    static string ButtonMessageLock;
    static SimpleCall sUnlockCall;
    public static void LockUI(string locker)
    {
        if (s_Lockers == null)
        {
            s_Lockers = new Dictionary<string, string>();
        }

        if (sUnlocking == false)
        {
            if (MainStateManager.Instance.CurState.uiname != null && MainStateManager.Instance.CurState.GameStateType != GAMESTATE.GAME_STATE_LOGIN)
            {
                UICaptureScreen.Instance.showBG();
            }
        }
        else
        {
            sUnlocking = false;
        }

        // Locking the same name twice keeps one entry, so a single UnlockUI releases it.
        if (s_Lockers.ContainsKey(locker) == true)
        {
            s_Lockers[locker] = locker;
        }
        else
        {
            s_Lockers.Add(locker, locker);
        }
    }
    public static void LockButtonMessageUI()
    {
        if (s_Lockers == null)
        {
            s_Lockers = new Dictionary<string, string>();
        }

        if (sUnlocking == false)
        {
            if (MainStateManager.Instance.CurState.uiname != null && MainStateManager.Instance.CurState.GameStateType != GAMESTATE.GAME_STATE_LOGIN)
            {
                UICaptureScreen.Instance.showBG();
            }
        }
        else
        {
            sUnlocking = false;
        }

        if (s_Lockers.ContainsKey(ButtonMessageLock) == true)
        {
            s_Lockers[ButtonMessageLock] = ButtonMessageLock;
        }
        else
        {
            s_Lockers.Add(ButtonMessageLock, ButtonMessageLock);
        }
    }
    public static void UnlockUI(string locker)
    {
        if (s_Lockers == null)
        {
            s_Lockers = new Dictionary<string, string>();
        }
        // Unknown names are ignored; only removing the last lock runs the unlock steps.
        if (s_Lockers.ContainsKey(locker) == true)
        {
            s_Lockers.Remove(locker);
            if (s_Lockers.Count <= 0)
            {
                // The SimpleCall does nothing itself. Running it through NetCoroutine leads to
                // OnUnlockCallDone, which sets sUnlocking.
                sUnlockCall = new SimpleCall(delegate { });
                TaskList.Add(NetCoroutine.NetCorotineTask(sUnlockCall, OnUnlockCallDone));
                PushUnlockMsgs();
            }
        }
    }
    public static void UnlockAll()
    {
        if (s_Lockers == null)
        {
            s_Lockers = new Dictionary<string, string>();
        }
        else
        {
            // Clears every lock, then takes the same unlock steps as releasing the last one, even
            // when no lock was held.
            s_Lockers.Clear();
        }
        UILocker.UnlockUI(ButtonMessageLock);
        sUnlockCall = new SimpleCall(delegate { });
        TaskList.Add(NetCoroutine.NetCorotineTask(sUnlockCall, OnUnlockCallDone));
        PushUnlockMsgs();
    }

    static void OnUnlockCallDone(object call)
    {
        // Stays set until the next LockUI or LockButtonMessageUI, which skips the background once
        // and clears it.
        sUnlocking = true;
        TaskList.Add(Run((SimpleCall)call));
    }

    // 全部解锁后撤下锁定时盖上的截屏背景
    static void PushUnlockMsgs()
    {
        UICaptureScreen.Instance.gameObject.SetActive(false);
    }

    // 还有锁没解开: 界面不接受点击
    public static bool IsLocked
    {
        get { return s_Lockers != null && s_Lockers.Count > 0; }
    }

    /// <summary>
    /// Calls the delegate with null and ends after one step; a null call does nothing.
    /// </summary>
    static IEnumerator Run(SimpleCall call)
    {
        if (call != null)
        {
            call(null);
        }
        yield break;
    }
}
