/*
 * Holds one action's clips: datas[0] is the action, datas[1] the root motion and datas[2] the root
 * height, each null when the array is shorter. Release drops the clips but keeps the name and the
 * exclusive names.
 */
using UnityEngine;

namespace IxteTra
{
	public class ActionResource : IMidLayerObj
	{
		// datas: 动作, 根骨骼位移, 根骨骼高度
		public ActionResource( string name, AnimationClip[] datas, string[] excroot )
		{
			mName = name;
			mActionData = datas.Length > 0 ? datas[0] : null;
			mRootMotion = datas.Length > 1 ? datas[1] : null;
			mRootHeight = datas.Length > 2 ? datas[2] : null;
			mExclusiveNames = excroot;
		}

		public void Release()
		{
			mActionData = null;
			mRootMotion = null;
			mRootHeight = null;
		}

		protected string mName;
		protected AnimationClip mActionData;
		protected AnimationClip mRootMotion;
		protected AnimationClip mRootHeight;
		protected string[] mExclusiveNames;
		protected bool mIsPetAction;// 是否是宠物动作

	}
}
