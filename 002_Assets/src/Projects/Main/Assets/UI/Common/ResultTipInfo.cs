/*
 * Shows a tip label on the result screen. Init(text) sets the text and activates the object;
 * Init() picks a random tip from Data/ResultTips.xml, which is read once on first use.
 */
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
        LbTipsInfoText.text = text;
        gameObject.SetActive(true);
    }

    // 随机显示一条提示
    public void Init()
    {
        if (tipsList == null)
            ParseCfgXml();
        // Random.Range with ints excludes the upper bound, so every index from 0 to Count-1 can be
        // chosen. With no tips, the object is left as it was.
        if (tipsList.Count > 0)
            Init(tipsList[Random.Range(0, tipsList.Count)]);
    }

    // Data/ResultTips.xml: <tips><tip>...</tip></tips>
    void ParseCfgXml()
    {
        tipsList = new List<string>();
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        doc.Load("Data/ResultTips.xml");
        foreach (System.Xml.XmlNode node in doc.SelectNodes("tips/tip"))
            tipsList.Add(node.InnerText);
    }
}
