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


        public ACTFileInfoX52(XmlDocument xml)
        { 
        
        }
       
    }
}
