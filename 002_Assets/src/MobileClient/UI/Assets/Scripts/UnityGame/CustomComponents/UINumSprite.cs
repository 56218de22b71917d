using System.Collections.Generic;
using UnityEngine;


public class UINumSprite : MonoBehaviour
{
	public UIAtlas atlas;
	public string spriteName;
	public float spriteScale;
	public int	depth;
	public bool fixedInterval;
	public float manualInterval;
	public AlignType alignType;
	public int maxFigure;
	public int minFigure;
	public enum AlignType
	{
		AT_CENTER,			
		AT_LEFT,			
		AT_RIGHT,	
	};		
	public struct RectInfo
	{
		public float width;
		public float height;
	}
	
	protected List<GameObject> mNumList;
	protected float mTotalWidth;
	protected RectInfo[] mNumRects;
	protected int mNum;
	protected bool mAlreadyAake = false;
	protected bool mUpdateNumOnAwake = false;

	public UINumSprite()
	{
		mNumRects = new RectInfo[10];
		mNumList = new List<GameObject>();
		mTotalWidth = 0;
		mNum = 0;
	}

	private void Awake()
	{
		if(string.IsNullOrEmpty(spriteName) == false)
		{
			UpdateNum();
		}
		else
		{
			mUpdateNumOnAwake = true;
		}
	}

	private void Update()
	{

	}

	private void RebuildNum()
	{
	}

	public int num
	{
		set
		{
			mNum = value;
			UpdateNum();
		}
	}

	private void UpdateNum()
	{
	}
	
	void ResetSprite(UISprite us , int num)
	{
	}

	void OnDestroy()
	{
	}
}
