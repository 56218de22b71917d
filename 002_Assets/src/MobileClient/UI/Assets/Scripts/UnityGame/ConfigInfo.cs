/*
 * Keeps the player's on/off settings in a dictionary keyed by CONFIG_INFO, saved as "Key=True" or
 * "Key=False" lines in Data/ConfigInfo.txt. The constructor fills in defaults and then overlays
 * the saved file. Each setter stores its value and rewrites the whole file at once. Music, Sound
 * and Fallback also call their registered handlers with the new value. SaveTime separately writes
 * the current tick count to Data/ConfigTime.txt.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BaseUtil;
using High;

public class ConfigInfo
{
    /// <summary>
    /// Handler type for the three change events; each handler receives the new value.
    /// </summary>
    public delegate void VoidBoolDelegate(bool val);

    Dictionary<CONFIG_INFO, bool> mCfgDic;
    static string sOldFileName;
    static string sFileName = "Data/ConfigInfo.txt";
    static string sTimeFileName = "Data/ConfigTime.txt";
    static long sTicksPerWeek = 0;
    VoidBoolDelegate mMusicHandler, mSoundHandler, mFallbackHandler;

    public ConfigInfo()
	{
        mCfgDic = new Dictionary<CONFIG_INFO, bool>();
        InitInfo();
	}
    /// <summary>
    /// The custom add and remove keep the handler in a field so that the setters can call it. The
    /// Synchronized attribute locks this object, so two threads cannot combine into the same field
    /// at once.
    /// </summary>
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
        System.Text.StringBuilder text = new System.Text.StringBuilder();
        // The enum key is written by name and the bool as "True" or "False", e.g. "Music=True",
        // which ParseCfg reads back.
        foreach (KeyValuePair<CONFIG_INFO, bool> kv in mCfgDic)
            text.Append(kv.Key).Append('=').Append(kv.Value).Append('\n');
        // Every setter call rewrites the full file, including keys that never changed.
        System.IO.File.WriteAllText(sFileName, text.ToString());
    }
	
	public void SaveTime()
	{
        // Ticks are 100-nanosecond units of local time; the file holds only that number.
        System.IO.File.WriteAllText(sTimeFileName, DateTime.Now.Ticks.ToString());
	}

    public bool Pass
    {
        set
        {
            mCfgDic[CONFIG_INFO.Pass] = value;
            Save();
        }
    }

    public bool Login
    {
        set
        {
            mCfgDic[CONFIG_INFO.Login] = value;
            Save();
        }
    }

    public bool Music
    {
        set
        {
            mCfgDic[CONFIG_INFO.Music] = value;
            Save();
            // The handler runs after the file is saved, and only if one is registered.
            if (mMusicHandler != null)
                mMusicHandler(value);
        }
    }

    public bool Sound
    {
        set
        {
            mCfgDic[CONFIG_INFO.Sound] = value;
            Save();
            if (mSoundHandler != null)
                mSoundHandler(value);
        }
    }

    public bool Shake
    {
        set
        {
            mCfgDic[CONFIG_INFO.Shake] = value;
            Save();
        }
    }

    public bool Stage
    {
        set
        {
            mCfgDic[CONFIG_INFO.Stage] = value;
            Save();
        }
    }

    public bool Player
    {
        set
        {
            mCfgDic[CONFIG_INFO.Player] = value;
            Save();
        }
    }

    public bool Fallback
    {
        set
        {
            mCfgDic[CONFIG_INFO.Fallback] = value;
            Save();
            if (mFallbackHandler != null)
                mFallbackHandler(value);
        }
    }
    void InitInfo()
    {
        // 默认打开音乐、音效和震动, 再读出保存的设置
        foreach (CONFIG_INFO key in Enum.GetValues(typeof(CONFIG_INFO)))
            mCfgDic[key] = key == CONFIG_INFO.Music || key == CONFIG_INFO.Sound || key == CONFIG_INFO.Shake;
        // Without the file the defaults stand, and nothing is written until a setter runs.
        if (System.IO.File.Exists(sFileName))
            ParseCfg(System.IO.File.ReadAllText(sFileName));
    }

    void ParseCfg(string text)
    {
        // Lines without exactly one "=" or with an unknown key are skipped. A known key with a
        // value other than true or false (in any case) makes bool.Parse throw. Trim removes a
        // trailing "\r".
        foreach (string line in text.Split('\n'))
        {
            string[] parts = line.Split('=');
            CONFIG_INFO key;
            if (parts.Length == 2 && Enum.TryParse(parts[0].Trim(), out key))
                mCfgDic[key] = bool.Parse(parts[1].Trim());
        }
    }

}
