using System.Collections.Generic;
using System.Xml;

public class SoundEffectSeqData
{
    public string EffectPath;
    public List<SoundEffectNode> SoundSeq;
}

public class BGSoundEffect
{
    public List<SoundEffectSeqData> SoundTracks;

    public void Parse(XmlNode node)
    {
    }
}
