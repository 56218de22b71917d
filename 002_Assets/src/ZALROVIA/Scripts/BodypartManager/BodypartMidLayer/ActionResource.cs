using UnityEngine;

namespace IxteTra
{
	public class ActionResource : IMidLayerObj
	{
		public ActionResource( string name, AnimationClip[] datas, string[] excroot )
		{
		}

		public void Release()
		{
		}

		protected string mName;
		protected AnimationClip mActionData;
		protected AnimationClip mRootMotion;
		protected AnimationClip mRootHeight;
		protected string[] mExclusiveNames;
		protected bool mIsPetAction;// 是否是宠物动作

	}
}
