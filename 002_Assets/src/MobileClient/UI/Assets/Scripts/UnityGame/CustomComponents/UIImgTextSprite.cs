/*
 * Shows a string as a row of atlas sprites, one child UISprite for each character that has a
 * mapping set through AddCharMapping. Setting Text only stores it. UpdateText rebuilds the
 * children; it runs in Awake and in every Update while rebuild is true, in the editor too. Each
 * rebuild destroys the old children, lays out new ones left to right, then trims or pads the list
 * to exactly maxFigure sprites.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


[ExecuteInEditMode()]
public partial class UIImgTextSprite : MonoBehaviour
{
	public UIAtlas atlas;
	public int	depth;
	public bool fixedInterval;
	public int manualInterval;
	public int maxFigure;
	public bool rebuild;
	/// <summary>
	/// A character with no entry gets no sprite and takes no space.
	/// </summary>
	protected Dictionary<char,string> mCharSprite;
	protected Dictionary<char,int> mCharWidth;
	protected List<GameObject> mSprites;
	protected string mText;

	public UIImgTextSprite()
	{
		mCharWidth = new Dictionary<char, int>();
		mCharSprite = new Dictionary<char, string>();
		mSprites = new List<GameObject>();
		mText = string.Empty;
	}

	public void AddCharMapping(char c,string spriteName)
	{
		if(mCharSprite.ContainsKey(c) == true)
		{
			mCharSprite[c] = spriteName;
		}
		else
		{
			mCharSprite.Add(c,spriteName);
		}
	}

	private void Awake()
	{
		UpdateText();
	}

	private void Update()
	{
		// rebuild is not reset here, so while it stays true the sprites are destroyed and
		// recreated every frame.
		if(rebuild == true)
		{
			UpdateText();
		}
	}

	private void RebuildUISprites()
	{
		foreach(var s in mSprites)
		{
			GameObject.Destroy(s);
		}
		mSprites.Clear();
		gameObject.SetActive(false);
		int depthOffset = 0;
		int startX = 0;
		int interval = 0;
		if(fixedInterval == false)
		{
			interval = manualInterval;
		}
		else
		{
			// With fixedInterval, each step is 17 minus the sprite width from GetSpriteWidth, so a
			// width of 5 gives a step of 12. Without it, every step is manualInterval.
			interval = 17;
		}
		foreach(var c in mText)
		{
			string name;
			bool ext = mCharSprite.TryGetValue(c , out name);
			if(ext == true)
			{
				GameObject gNum = new GameObject();
				gNum.layer = gameObject.layer;
				UISprite sp = gNum.AddComponent<UISprite>();
				gNum.transform.parent = transform;
				sp.transform.localPosition = new Vector3(startX,0f,0f);
				sp.transform.localRotation = Quaternion.identity;
				sp.transform.localScale = Vector3.one;
				sp.atlas = atlas;
				sp.spriteName = name;
				startX += fixedInterval ? ( interval - GetSpriteWidth(name) ) : ( interval );
				sp.MakePixelPerfect();
				// Depth rises by 3 per sprite, so later characters draw above earlier ones; depth
				// 10 gives 10, 13, 16.
				sp.depth = depth + depthOffset;
				depthOffset += 3;
				mSprites.Add(gNum);
			}
		}
		// Characters beyond maxFigure are dropped from the end. The padding sprites below get no
		// sprite name and all sit at the position after the last character.
		while(mSprites.Count > maxFigure)
		{
			GameObject.Destroy(mSprites[mSprites.Count - 1]);
			mSprites.RemoveAt(mSprites.Count - 1);
		}
		while(mSprites.Count < maxFigure)
		{
			GameObject gNum = new GameObject();
			gNum.layer = gameObject.layer;
			UISprite sp = gNum.AddComponent<UISprite>();
			gNum.transform.parent = transform;
			sp.transform.localPosition = new Vector3(startX,0f,0f);
			sp.transform.localRotation = Quaternion.identity;
			sp.transform.localScale = Vector3.one;
			sp.atlas = atlas;
			sp.depth = depth + depthOffset;
			depthOffset += 3;
			mSprites.Add(gNum);
		}
		gameObject.SetActive(true);
	}

	public String Text
	{
		set
		{
			mText = value;
		}
	}

	private void UpdateText()
	{
		int pixelOffset = 0;
		RebuildUISprites();
		// 只有映射到精灵的字符才有精灵, 按这些字符对上精灵
		string text = new string(Array.FindAll(mText.ToCharArray(), c => mCharSprite.ContainsKey(c)));
		for(int i = 0; i < mSprites.Count; i++)
		{
			var sp = mSprites[i].GetComponent<UISprite>();
			if(sp != null)
			{
				string s;
				bool ext = false;
				// Sprites past the mapped text are the padding ones; they are shown only when "0"
				// has a mapping and are hidden otherwise.
				if(i < text.Length)
				{
					ext = mCharSprite.TryGetValue(text[i] , out s);
				}
				else
				{
					ext = mCharSprite.TryGetValue('0' , out s);
				}
				if(ext == true)
				{
					sp.enabled = true;
					if(fixedInterval == false)
					{
						pixelOffset += manualInterval;
					}
					else
					{
						pixelOffset += 17 - GetSpriteWidth(s);
					}
				}
				else
				{
					sp.enabled = false;
				}
			}
		}
	}

	// 精灵宽度：按映射到该精灵的字符取 mCharWidth，没有则为 0
	protected int GetSpriteWidth(string spriteName)
	{
		foreach(KeyValuePair<char,string> kv in mCharSprite)
		{
			int width;
			if(kv.Value == spriteName && mCharWidth.TryGetValue(kv.Key, out width))
			{
				return width;
			}
		}
		return 0;
	}
}
