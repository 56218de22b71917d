/*
 * Partner tip popup: it shows the current and next love levels with their charm share rates from
 * the first lover entry, and toggles its help background.
 */
using UnityEngine;

public class PartenTip : MonoBehaviour
{
	public UILabel mShareRate;

	public UILabel mCurrentLevelValue;

	public UILabel mCurrentLevelRate;

	public UILabel mNextLevelValue;

	public UILabel mNextLevelRate;

	public UILabel mNextLevelFont;

	public UILabel mNextLevelSharedFont;

	public UISprite mBackGround;

	public UISprite mQuestionBtn;

	/// <summary>
	/// Needs at least one entry in lover_infos; SetSingleCard calls it only for cards that are not
	/// single.
	/// </summary>
	public void setPartenInfo(UserInfoData data)
	{
		LoverInfo lover = data.lover_infos[0];
		mShareRate.text = lover.charm_share_rate + "%";
		mCurrentLevelValue.text = lover.love_level.ToString();
		mCurrentLevelRate.text = lover.charm_share_rate + "%";
		mNextLevelValue.text = lover.next_love_level.ToString();
		mNextLevelRate.text = lover.next_level_charm_share_rate + "%";
		// 已是最高等级时没有下一级
		bool hasNext = lover.next_love_level > lover.love_level;
		mNextLevelFont.gameObject.SetActive(hasNext);
		mNextLevelSharedFont.gameObject.SetActive(hasNext);
	}

	/// <summary>
	/// Hides the whole tip until SetSingleCard shows it again.
	/// </summary>
	public void OnClickBtn()
	{
		gameObject.SetActive(false);
	}

	public void OnClickQuestionBtn()
	{
		mBackGround.gameObject.SetActive(!mBackGround.gameObject.activeSelf);
	}
}
