/*
 * Parses an action description XML into names and paths. The document element gives the action
 * itself, and optional root and high children give root motion and root height. Each exclusive
 * child adds one name to mExculsiveNames.
 */
using System.Xml;

using UnityEngine;

namespace IxteTra
{
    public class ACTFileInfoX52
    {
        public class ActionDataInfo
        {
            public string mName;
            public string mPath;
        }
        public ActionDataInfo mActionDataInfo;
        public ActionDataInfo mRootMotionInfo;
        public ActionDataInfo mRootHeightInfo;
        public string[] mExculsiveNames;


        // <action name path><root name path/><high name path/><exclusive name/></action>
        public ACTFileInfoX52(XmlDocument xml)
        { 
            XmlElement root = xml.DocumentElement;
            mActionDataInfo = ReadInfo(root);
            mRootMotionInfo = ReadInfo(root.SelectSingleNode("root") as XmlElement);
            mRootHeightInfo = ReadInfo(root.SelectSingleNode("high") as XmlElement);
            XmlNodeList exc = root.SelectNodes("exclusive");
            mExculsiveNames = new string[exc.Count];
            for (int i = 0; i < exc.Count; ++i)
                mExculsiveNames[i] = ((XmlElement)exc[i]).GetAttribute("name");
        }

        /// <summary>
        /// Returns null for a missing element, so mRootMotionInfo or mRootHeightInfo is null when
        /// the XML lacks that child; absent attributes come back from GetAttribute as empty
        /// strings.
        /// </summary>
        static ActionDataInfo ReadInfo(XmlElement e)
        {
            if (e == null)
                return null;
            ActionDataInfo info = new ActionDataInfo();
            info.mName = e.GetAttribute("name");
            info.mPath = e.GetAttribute("path");
            return info;
        }
       
    }
}
