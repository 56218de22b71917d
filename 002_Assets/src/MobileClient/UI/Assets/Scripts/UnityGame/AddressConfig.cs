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
    static string sCfgName = null;
    AddressInfo mQQIOSBulletinAddr = null;
    AddressInfo mQQAndroidBulletinAddr = null;
    AddressInfo mWXIOSBulletinAddr = null;
    AddressInfo mWXAndroidBulletinAddr = null;
    List<AddressInfo> mQQIOSGameAddrList = null;
    List<AddressInfo> mQQAndroidGameAddrList = null;
    List<AddressInfo> mWXIOSGameAddrList = null;
    List<AddressInfo> mWXAndroidGameAddrList = null;
    string mMD5 = null;
    void LoadCfg()
    {

    }
    void ParseCfg(string text)
    {

    }
    void ParsePlatform(XmlNode note_info, PLATFORM_QQWX pfQQWX)
    {
    }
    void ParseSever(XmlNode note_info, PLATFORM_QQWX pfQQWX, PLATFORM_ANIOS pfANIOS)
    {
    }
    void ParseBulletinSever(XmlNode note_info, PLATFORM_QQWX pfQQWX, PLATFORM_ANIOS pfANIOS)
    {
    }

    void ParseGameSever(XmlNode note_info, PLATFORM_QQWX pfQQWX, PLATFORM_ANIOS pfANIOS)
    {
    }

    public void SaveCfg(string text)
    {

    }
}
