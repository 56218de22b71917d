/*
 * Holds references to the in-game HUD widgets; Items starts as an empty array rather than null,
 * and the other fields stay null until they are assigned.
 */
using UnityEngine;

// 游戏中的界面: 分数, 连击, 血, fever, 进度, 判定, 过关条件
public class PanelCoreGame : MonoBehaviour
{
    public UILabel Score;
    public UILabel Combo;
    public UISlider Blood;
    public UISlider Fever;
    public UISlider Progress;
    public UILabel Result;
    public UILabel Condition;
    public UILabel TargetScore;
    public GameObject FeverEffect;
    public GameObject Top;
    public GameObject PauseButton;
    public GameObject PropPanel;
    public GameObject ChallengeSign;
    public GameObject[] Items = new GameObject[0];
}
