/*
 * Reads Data/AddressConfig.xml into bulletin addresses and game server lists for four platform
 * pairs, QQ or WX with Android or IOS. GetGameAddrList loads the file lazily on its first call,
 * using a null mMD5 as the not-loaded marker. LoadCfg hashes the raw bytes into mMD5, then
 * ParseCfg walks the root, platform and OS nodes down to Bulletin and Game entries. SaveCfg
 * overwrites the file and reloads it at once.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;
using High;

public class AddressInfo
{
    public string address;
    public UInt16 port;
}

public class AddressConfig
{
    static string sCfgName = "Data/AddressConfig.xml";
    AddressInfo mQQIOSBulletinAddr = null;
    AddressInfo mQQAndroidBulletinAddr = null;
    AddressInfo mWXIOSBulletinAddr = null;
    AddressInfo mWXAndroidBulletinAddr = null;
    List<AddressInfo> mQQIOSGameAddrList = null;
    List<AddressInfo> mQQAndroidGameAddrList = null;
    List<AddressInfo> mWXIOSGameAddrList = null;
    List<AddressInfo> mWXAndroidGameAddrList = null;
    /// <summary>
    /// Lowercase hex MD5 of the last loaded bytes, 32 characters long. It also acts as the loaded
    /// flag, since it stays null until LoadCfg runs.
    /// </summary>
    string mMD5 = null;
    void LoadCfg()
    {
        byte[] data = System.IO.File.ReadAllBytes(sCfgName);
        mMD5 = BitConverter.ToString(System.Security.Cryptography.MD5.HashData(data)).Replace("-", "").ToLower();
        ParseCfg(System.Text.Encoding.UTF8.GetString(data));
    }
    void ParseCfg(string text)
    {
        // Only the game lists are reset, so a reload rebuilds them instead of appending to the old
        // entries. Bulletin addresses keep their old value unless the new file sets them again.
        mQQIOSGameAddrList = mQQAndroidGameAddrList = mWXIOSGameAddrList = mWXAndroidGameAddrList = null;
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(text);
        // Child nodes other than QQ and WX are ignored. The same holds one level down for Android
        // and IOS, and below that for Bulletin and Game.
        foreach (XmlNode node in doc.DocumentElement.ChildNodes)
        {
            if (node.Name == "QQ")
                ParsePlatform(node, PLATFORM_QQWX.PLATFORM_QQ);
            else if (node.Name == "WX")
                ParsePlatform(node, PLATFORM_QQWX.PLATFORM_WX);
        }
    }
    void ParsePlatform(XmlNode note_info, PLATFORM_QQWX pfQQWX)
    {
        foreach (XmlNode node in note_info.ChildNodes)
        {
            if (node.Name == "Android")
                ParseSever(node, pfQQWX, PLATFORM_ANIOS.PLATFORM_ANDROID);
            else if (node.Name == "IOS")
                ParseSever(node, pfQQWX, PLATFORM_ANIOS.PLATFORM_IOS);
        }
    }
    void ParseSever(XmlNode note_info, PLATFORM_QQWX pfQQWX, PLATFORM_ANIOS pfANIOS)
    {
        foreach (XmlNode node in note_info.ChildNodes)
        {
            if (node.Name == "Bulletin")
                ParseBulletinSever(node, pfQQWX, pfANIOS);
            else if (node.Name == "Game")
                ParseGameSever(node, pfQQWX, pfANIOS);
        }
    }
    void ParseBulletinSever(XmlNode note_info, PLATFORM_QQWX pfQQWX, PLATFORM_ANIOS pfANIOS)
    {
        AddressInfo info = new AddressInfo();
        // A missing address or port attribute makes the indexer return null and the Value access
        // throw. UInt16.Parse rejects ports outside 0 to 65535.
        info.address = note_info.Attributes["address"].Value;
        info.port = UInt16.Parse(note_info.Attributes["port"].Value);
        // Anything that is not QQ falls through to WX, and anything that is not IOS falls through
        // to Android.
        if (pfQQWX == PLATFORM_QQWX.PLATFORM_QQ && pfANIOS == PLATFORM_ANIOS.PLATFORM_IOS)
            mQQIOSBulletinAddr = info;
        else if (pfQQWX == PLATFORM_QQWX.PLATFORM_QQ)
            mQQAndroidBulletinAddr = info;
        else if (pfANIOS == PLATFORM_ANIOS.PLATFORM_IOS)
            mWXIOSBulletinAddr = info;
        else
            mWXAndroidBulletinAddr = info;
    }

    void ParseGameSever(XmlNode note_info, PLATFORM_QQWX pfQQWX, PLATFORM_ANIOS pfANIOS)
    {
        AddressInfo info = new AddressInfo();
        info.address = note_info.Attributes["address"].Value;
        info.port = UInt16.Parse(note_info.Attributes["port"].Value);
        // This call during loading does not re-enter LoadCfg, because mMD5 is set before ParseCfg
        // runs. Several Game nodes under one OS node are appended in document order.
        List<AddressInfo> list = GetGameAddrList(pfQQWX, pfANIOS);
        if (list == null)
        {
            list = new List<AddressInfo>();
            if (pfQQWX == PLATFORM_QQWX.PLATFORM_QQ && pfANIOS == PLATFORM_ANIOS.PLATFORM_IOS)
                mQQIOSGameAddrList = list;
            else if (pfQQWX == PLATFORM_QQWX.PLATFORM_QQ)
                mQQAndroidGameAddrList = list;
            else if (pfANIOS == PLATFORM_ANIOS.PLATFORM_IOS)
                mWXIOSGameAddrList = list;
            else
                mWXAndroidGameAddrList = list;
        }
        list.Add(info);
    }

    // 平台的游戏服务器列表, 第一次取时读配置
    public List<AddressInfo> GetGameAddrList(PLATFORM_QQWX pfQQWX, PLATFORM_ANIOS pfANIOS)
    {
        if (mMD5 == null)
            LoadCfg();
        if (pfQQWX == PLATFORM_QQWX.PLATFORM_QQ)
            return pfANIOS == PLATFORM_ANIOS.PLATFORM_IOS ? mQQIOSGameAddrList : mQQAndroidGameAddrList;
        return pfANIOS == PLATFORM_ANIOS.PLATFORM_IOS ? mWXIOSGameAddrList : mWXAndroidGameAddrList;
    }

    /// <summary>
    /// The file is replaced before it is parsed, so text that is not valid XML stays on disk and
    /// makes the reload throw.
    /// </summary>
    public void SaveCfg(string text)
    {
        System.IO.File.WriteAllText(sCfgName, text);
        LoadCfg();
    }
}
