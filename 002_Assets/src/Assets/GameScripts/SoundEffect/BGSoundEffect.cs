/*
 * Parses sound effect tracks from XML. Each child of the given node is a track with a path
 * attribute, and each child of a track supplies one node time in milliseconds.
 */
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

    // <音轨们><track path="音效"><node time="毫秒"/>...</track>...</音轨们>
    public void Parse(XmlNode node)
    {
        SoundTracks = new List<SoundEffectSeqData>();
        foreach (XmlNode track in node.ChildNodes)
        {
            SoundEffectSeqData data = new SoundEffectSeqData();
            data.EffectPath = track.Attributes["path"].Value;
            data.SoundSeq = new List<SoundEffectNode>();
            foreach (XmlNode sound in track.ChildNodes)
            {
                SoundEffectNode seq_node = new SoundEffectNode();
                // A missing path or time attribute throws, as does a time that is not an integer;
                // time="500" sets Time to 500.
                seq_node.Time = int.Parse(sound.Attributes["time"].Value);
                data.SoundSeq.Add(seq_node);
            }
            SoundTracks.Add(data);
        }
    }
}
