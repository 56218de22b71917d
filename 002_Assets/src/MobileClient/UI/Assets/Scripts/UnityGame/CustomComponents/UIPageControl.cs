/*
 * Splits an ArrayList into pageSize chunks kept in itemDic under page numbers from 1. The pages
 * are shown through six child slots named "0" to "5", each with a UIPageContent. Slot "0" holds
 * the central page, slots "1" and "2" the pages before and after it, and slots "3" to "5" three
 * more pages; further pages get no slot. pageData fills itemDic through the pageCount setter, and
 * ChangePage recentres the slots on a chosen page. PageChange moves the neighbour slots, plays
 * their UITweener animations and reports the new centre to pageChangeHandler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class UIPageControlComp : MonoBehaviour
{
	public enum PageChangeTo
	{
		init,
		up,
		down,
	}
	public delegate void PageHasChanged(int curPageIndex,PageChangeTo state);
	private int mPageCurIndex;
	public int pageSize;
	private int mPageCount;
	private bool mPageUpEnable;
	private bool mPageDownEnable;
	
	public PageHasChanged pageChangeHandler;
	/// <summary>
	/// Maps each page number to its contents; only pageData fills it, and the pageCount setter
	/// clears it.
	/// </summary>
	Dictionary<int, ArrayList> itemDic = new Dictionary<int, ArrayList>();
	private PageChangeTo mPageChangeState;

    public ArrayList pageData
    {
        set
        {
            // An empty list returns before anything changes, so the previous pages and slots stay.
            if (value.Count == 0)
            {
                return;
            }

            // Rounds up: 23 items with pageSize 10 give 3 pages holding 10, 10 and 3 items.
            // pageSize must be above zero.
            if (value.Count % pageSize == 0)
            {
                pageCount = value.Count / pageSize;
            }
            else
            {
                pageCount = value.Count / pageSize + 1;
            }

            for (int i = 0; i < mPageCount; i++)
            {
                if (i == 0 && i != mPageCount - 1)
                {
                    // For page 1, (i + 1) * pageSize is just pageSize. Each page is copied into
                    // its own ArrayList, so later changes to the source do not reach it.
                    itemDic.Add(i + 1, new ArrayList(value.GetRange(0, (i + 1) * pageSize)));
                }
                else if (i != 0 && i == mPageCount - 1)
                {
                    itemDic.Add(i + 1, new ArrayList(value.GetRange(i * pageSize, value.Count - i * pageSize)));
                }
                else
                {
                    itemDic.Add(i + 1, new ArrayList(value.GetRange(i * pageSize, Mathf.Min(pageSize, value.Count - i * pageSize))));
                }
            }
        }
    }

	public void ChangePage(int pageIndex)
	{
		SetPageChangeState(PageChangeTo.init);
		mPageCurIndex = pageIndex;
		int  firstPage = pageIndex;

		int firstPageMax = (int) Mathf.Ceil((float)itemDic.Count/ 2);

		//前几页
		if (firstPageMax > pageIndex)
		{
			// Example with 10 pages: 3 gives firstPage 2, 5 gives 4 through the middle branch, and
			// 8 gives 8. With an odd count such as 9, the middle branch never matches, so 5
			// already gives 7.
			firstPage = 2;
		}
		//中间页
		else if (pageIndex >= firstPageMax && pageIndex <= itemDic.Count - firstPageMax)
		{
			firstPage = pageIndex - 1;
		}
		//最后几页
		else if(pageIndex > itemDic.Count - firstPageMax)
		{
			firstPage = itemDic.Count - 2;
		}
		else{
			Debug.LogError("");
		}

		Dictionary<int , Orientation> dic = new Dictionary<int, Orientation>();
		dic.Add(0 , Orientation.Up);
		dic.Add(1 , Orientation.Down);
		dic.Add(2 , Orientation.Down);
		dic.Add(3 , Orientation.Down);
		dic.Add(4 , Orientation.Down);
		dic.Add(5 , Orientation.Down);
		// Every call first resets the six slots to pages 1 to 6, and the loop below overwrites
		// those that get a page. Children "0" to "5" with UIPageContent must exist, or the lookup
		// throws.
		for (int i = 0; i < 6; i++)
		{
			var pd = gameObject.transform.FindChild(i.ToString()).GetComponent<UIPageContent>();
			pd.Page = i + 1;
		}


		int j = 0;
		foreach (var item in itemDic.Keys)
		{
			// mPageCurIndex ends as firstPage, not the requested index, so asking for page 3 of 10
			// leaves it at 2.
			if (item == firstPage)
			{
				var pd = gameObject.transform.FindChild(0.ToString()).GetComponent<UIPageContent>();
				pd.Page = item;
				pd.sonDirection = dic[0];
				mPageCurIndex = item;
			}
			else if (item == firstPage - 1)
			{
				var pd = gameObject.transform.FindChild(1.ToString()).GetComponent<UIPageContent>();
				pd.Page = item;
			}
			else if (item == firstPage + 1)
			{
				var pd = gameObject.transform.FindChild(2.ToString()).GetComponent<UIPageContent>();
				pd.Page = item;
			}
			else if (j < 3)	//其余的页只放得进剩下的三个位置
			{
				j++;
				var pd = gameObject.transform.FindChild((j + 2).ToString()).GetComponent<UIPageContent>();
				pd.Page = item;
			}
		}
		 
	}

	/// <summary>
	/// pageData also calls this before it fills itemDic. Because it clears itemDic, setting it
	/// alone leaves ChangePage and PageChange with no pages.
	/// </summary>
	public int pageCount
	{
		set
		{
			itemDic.Clear();
			mPageCount = value;
			int  firstPage = 1;
			
			// ceil(n/2) reaches n only for 0 or 1 page, so any larger count keeps firstPage at 1.
			// With one page, page 1 lands in slot "1" and mPageCurIndex keeps its old value.
			int firstPageMax = (int) Mathf.Ceil((float)mPageCount/ 2);
			
			//前几页
			if (firstPageMax >= mPageCount)
			{
				firstPage = 2;
			}
			
			Dictionary<int , Orientation> dic = new Dictionary<int, Orientation>();
			dic.Add(0 , Orientation.Up);
			dic.Add(1 , Orientation.Down);
			dic.Add(2 , Orientation.Down);
			dic.Add(3 , Orientation.Down);
			dic.Add(4 , Orientation.Down);
			dic.Add(5 , Orientation.Down);
			for (int i = 0; i < 6; i++)
			{
				var pd = gameObject.transform.FindChild(i.ToString()).GetComponent<UIPageContent>();
				pd.Page = i + 1;
			}
			
			
			int j = 0;
			// Example with firstPage 1 and 8 pages: page 1 goes to slot "0", page 2 to slot "2",
			// pages 3 to 5 to slots "3" to "5", and pages 6 to 8 get no slot.
			for (int i = 0; i < mPageCount; i++)
			{
				if (i == firstPage - 1)
				{
					var pd = gameObject.transform.FindChild(0.ToString()).GetComponent<UIPageContent>();
					pd.Page = i + 1;
					pd.sonDirection = dic[0];
					mPageCurIndex = i + 1;
				}
				else if (i == firstPage - 2)
				{
					var pd = gameObject.transform.FindChild(1.ToString()).GetComponent<UIPageContent>();
					pd.Page = i + 1;
				}
				else if (i == firstPage)
				{
					var pd = gameObject.transform.FindChild(2.ToString()).GetComponent<UIPageContent>();
					pd.Page = i + 1;
				}
				else if (j < 3)	//其余的页只放得进剩下的三个位置
				{
					j++;
					var pd = gameObject.transform.FindChild((j + 2).ToString()).GetComponent<UIPageContent>();
					pd.Page = i + 1;
				}
			}
		}
	}
	
	private void SetPageChangeState(PageChangeTo state)
	{
		mPageChangeState = state;
	}

	/// <summary>
	/// Picks the central page the same way as ChangePage, but from mPageCurIndex. It then moves the
	/// neighbour slots to y -80 and 80 and hides slots "3" to "5".
	/// </summary>
	private void PageChange(PageChangeTo state)
	{
		int firstPage = mPageCurIndex;

		int firstPageMax = (int) Mathf.Ceil((float)itemDic.Count/ 2);
		
		//前几页
		if (firstPageMax > mPageCurIndex)
		{
			firstPage = 2;
		}
		//中间页
		else if (mPageCurIndex >= firstPageMax && mPageCurIndex <= itemDic.Count - firstPageMax)
		{
			firstPage = mPageCurIndex - 1;
		}
		//最后几页
		else if(mPageCurIndex > itemDic.Count - firstPageMax)
		{
			firstPage = itemDic.Count - 2;
		}
		else{
			Debug.LogError("");
		}
		
		
		
		int j = 0;
		foreach (var item in itemDic.Keys)
		{
			Transform t = null;
			if (item == firstPage)
			{
				var pd = gameObject.transform.FindChild(0.ToString()).GetComponent<UIPageContent>();
				pd.Page = item;
				mPageCurIndex = item;
				t = pd.transform;
			}
			else if (item == firstPage - 1)
			{
				var pd = gameObject.transform.FindChild(1.ToString()).GetComponent<UIPageContent>();
				pd.Page = item;
				t = pd.transform;
				t.localPosition = new Vector3(0 , -80 , 0);
			}
			else if (item == firstPage + 1)
			{
				var pd = gameObject.transform.FindChild(2.ToString()).GetComponent<UIPageContent>();
				t = pd.transform;
				t.transform.localPosition = new Vector3(0 , 80 , 0);
				pd.Page = item;
			}
			else if (j < 3)	//其余的页只放得进剩下的三个位置
			{
				j++;
				var pd = gameObject.transform.FindChild((j + 2).ToString()).GetComponent<UIPageContent>();
				t = pd.transform;
				t.gameObject.SetActive(false);
				pd.Page = item;
			}
			if (t != null)
			{
				// Each placed slot needs a UITweener; with init the tween is only enabled, not
				// played.
				UITweener tween = t.GetComponent<UITweener>();
				tween.enabled = (true);
				if (state != PageChangeTo.init)
				{
					tween.Play(true);
				}
				// A finish handler is added on every call. It hides the slot only when the state
				// is up and the slot holds page 2, or the state is down and it holds the
				// second-to-last page.
				EventDelegate.Add(tween.onFinished, delegate {
					if (state != PageChangeTo.init)
					{
						if ((item == 2 && state == PageChangeTo.up) || (item == itemDic.Count - 1 && state == PageChangeTo.down))
						{
							tween.enabled = false;
							t.gameObject.SetActive(false);
						}
					}
				});
			}
		}

		if (pageChangeHandler != null)
		{
			pageChangeHandler(mPageCurIndex, state);
		}
	}
	
}
