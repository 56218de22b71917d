/*
 * Draws an integer as a row of digit sprites named spriteName followed by the digit. Setting num
 * rebuilds at once when spriteName is set; otherwise the rebuild waits for the first Update that
 * finds a sprite name. Each rebuild destroys the old children and creates one per digit. It
 * records each digit's scaled width in mNumRects and positions the digits by alignType.
 */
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
	/// <summary>
	/// Scaled width and height for each digit 0 to 9, refreshed every time that digit's sprite is
	/// set up.
	/// </summary>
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

	// Awake 时还没有精灵名: 有了再显示
	private void Update()
	{
		if(mUpdateNumOnAwake == true && string.IsNullOrEmpty(spriteName) == false)
		{
			mUpdateNumOnAwake = false;
			UpdateNum();
		}
	}

	// 每位数字一个精灵 (spriteName + 数字), 至少 minFigure 位, 超过 maxFigure 位显示为全 9; 按 alignType 对齐
	private void RebuildNum()
	{
		foreach(GameObject g in mNumList)
		{
			GameObject.Destroy(g);
		}
		mNumList.Clear();
		// Example: 7 with minFigure 3 becomes "007", and 12345 with maxFigure 3 becomes "999";
		// maxFigure 0 means no cap.
		string digits = mNum.ToString().PadLeft(minFigure, '0');
		if(maxFigure > 0 && digits.Length > maxFigure)
		{
			digits = new string('9', maxFigure);
		}
		mTotalWidth = 0;
		foreach(char c in digits)
		{
			GameObject gNum = new GameObject();
			gNum.layer = gameObject.layer;
			UISprite sp = gNum.AddComponent<UISprite>();
			gNum.transform.parent = transform;
			ResetSprite(sp, c - '0');
			mTotalWidth += fixedInterval ? manualInterval : mNumRects[c - '0'].width;
			mNumList.Add(gNum);
		}
		float x = 0;
		if(alignType == AlignType.AT_CENTER)
		{
			// Example: three digits 20 wide each. Centre alignment starts at -30, giving -30, -10
			// and 10; right alignment starts at -60, and left at 0.
			x = -mTotalWidth / 2;
		}
		else if(alignType == AlignType.AT_RIGHT)
		{
			x = -mTotalWidth;
		}
		for(int i = 0; i < mNumList.Count; i++)
		{
			mNumList[i].transform.localPosition = new Vector3(x, 0f, 0f);
			x += fixedInterval ? manualInterval : mNumRects[digits[i] - '0'].width;
		}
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
		if(string.IsNullOrEmpty(spriteName) == true)
		{
			mUpdateNumOnAwake = true;
			return;
		}
		RebuildNum();
	}
	
	// 设成数字 num 的精灵, 按 spriteScale 缩放, 记下它的大小
	void ResetSprite(UISprite us , int num)
	{
		us.atlas = atlas;
		us.spriteName = spriteName + num;
		us.depth = depth;
		us.MakePixelPerfect();
		Vector3 size = us.transform.localScale;
		us.transform.localScale = new Vector3(size.x * spriteScale, size.y * spriteScale, 1f);
		mNumRects[num].width = size.x * spriteScale;
		mNumRects[num].height = size.y * spriteScale;
	}

	/// <summary>
	/// The digit children are destroyed together with this component.
	/// </summary>
	void OnDestroy()
	{
		foreach(GameObject g in mNumList)
		{
			GameObject.Destroy(g);
		}
		mNumList.Clear();
	}
}
