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

	public void setPartenInfo(UserInfoData data)
	{
	}

	public void OnClickBtn()
	{
	}

	public void OnClickQuestionBtn()
	{
	}
}
