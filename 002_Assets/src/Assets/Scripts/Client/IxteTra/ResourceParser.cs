/*
 * Base record for a parsed resource. The constructor sets only the name, so type, path and error
 * stay null.
 */
using UnityEngine;
using MiniJSON;

namespace IxteTra
{
	public class ParsedResourceDesc
	{
		public ParsedResourceDesc(string _name)
		{
			this.mResourceName = _name;
		}
		
		public string mResourceName;
		public string mResourceType;
		public string mBundlePath;//原始资源加载路径

		public string mParseError;
	}
}
