using System;
using System.Collections.Generic;
using UnityEngine;
using BaseUtil;
using High;

public class ConfigInfo
{
    public delegate void VoidBoolDelegate(bool val);

    Dictionary<CONFIG_INFO, bool> mCfgDic;
    static string sOldFileName;
    static string sFileName;
    static string sTimeFileName;
    static long sTicksPerWeek = 0;
    VoidBoolDelegate mMusicHandler, mSoundHandler, mFallbackHandler;

    public ConfigInfo()
	{

	}
    public event VoidBoolDelegate MusicEvent
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            mMusicHandler = (VoidBoolDelegate)Delegate.Combine(mMusicHandler , value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            mMusicHandler = (VoidBoolDelegate)Delegate.Remove(mMusicHandler , value);
        }
    }
    public event VoidBoolDelegate SoundEvent
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            mSoundHandler = (VoidBoolDelegate)Delegate.Combine(mSoundHandler , value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            mSoundHandler = (VoidBoolDelegate)Delegate.Remove(mSoundHandler, value);
        }
    }
    public event VoidBoolDelegate FallbackEvent
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            mFallbackHandler = (VoidBoolDelegate)Delegate.Combine(mFallbackHandler , value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            mFallbackHandler = (VoidBoolDelegate)Delegate.Remove(mFallbackHandler , value);
        }
    }
    public void Save()
    {

    }
	
	public void SaveTime()
	{
	
	}

    public bool Pass
    {
        set
        {

        }
    }

    public bool Login
    {
        set
        {
        }
    }

    public bool Music
    {
        set
        {
           
        }
    }

    public bool Sound
    {
        set
        {
           
        }
    }

    public bool Shake
    {
        set
        {
        }
    }

    public bool Stage
    {
        set
        {
        }
    }

    public bool Player
    {
        set
        {
        }
    }

    public bool Fallback
    {
        set
        {
           
        }
    }
    void InitInfo()
    {

    }

    void ParseCfg(string text)
    {
    }

}
