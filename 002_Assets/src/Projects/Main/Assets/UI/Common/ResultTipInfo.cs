using UnityEngine;
using System.Security;
using System.IO.Compression;
using VelneVia.Services;
using DataConfig;
using System.Collections.Generic;

public class ResultTipInfo : MonoBehaviour
{
    public UISprite SpTipsInfoBack;
    public UILabel LbTipsInfoText;

    private List<string> tipsList;

    public void Init(string text)
    {

    }

    public void Init()
    {

    }

    void ParseCfgXml()
    {

    }
}
