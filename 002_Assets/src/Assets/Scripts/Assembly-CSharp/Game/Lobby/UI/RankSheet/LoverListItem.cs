/*
 * One row of the lover rank list, showing a player and partner name, the rank number and the
 * score. Ranks up to 3 use the crown layout, with separate name labels and an image-number score;
 * the rest use plain labels. Both label sets are always filled, so whichever layout is active
 * shows the right text. backGround is the selection highlight: a press lights it at once, and the
 * click passes the stored UIRankData to the handler set by the page.
 */
using Common.Plugins;

public class LoverListItem : MonoBehaviourClicker {

    public delegate void OnListItemClickHandler(UIRankData rank_data);

    public UILabel beforeThreePlayerName;
    public UILabel beforePlayerPartnerName;
    public UILabel playerName;
    public UILabel PlayerPartnerName;
    public UISprite crown;
    public UINumSprite rankValue;
    public UINumSprite beforeThreePlayerScore;
    public UILabel playerScore;
    public UISprite backGround;

    public OnListItemClickHandler onListItemClickHandler;
    private UIRankData m_rank_data;

    // 前三名显示皇冠和图字分数, 其余显示名次和文字分数
    public void SetData(UIRankData rank_data) {
        m_rank_data = rank_data;
        UnifiedRankData data = rank_data.rank_data;
        // Ranks of 3 or less take the crown layout, so rank 3 gets a crown and rank 4 does not; 0
        // or negative ranks would also take it.
        bool top_three = data.nRank <= 3;
        crown.gameObject.SetActive(top_three);
        beforeThreePlayerName.gameObject.SetActive(top_three);
        beforePlayerPartnerName.gameObject.SetActive(top_three);
        beforeThreePlayerScore.gameObject.SetActive(top_three);
        playerName.gameObject.SetActive(!top_three);
        PlayerPartnerName.gameObject.SetActive(!top_three);
        playerScore.gameObject.SetActive(!top_three);
        // Rank and score are written to both layouts regardless of which one is visible.
        rankValue.num = data.nRank;
        beforeThreePlayerName.text = data.sName;
        playerName.text = data.sName;
        beforePlayerPartnerName.text = data.sPartnerName;
        PlayerPartnerName.text = data.sPartnerName;
        beforeThreePlayerScore.num = data.nScore;
        playerScore.text = data.nScore.ToString();
    }

    public void UpdateSelect(bool bSelected) {
        backGround.gameObject.SetActive(bSelected);
    }

    // 按下时先亮起
    private void OnPress(bool bIsPressed) {
        // Only the press lights the row; clearing the highlight is left to the next selection
        // refresh from the container.
        if (bIsPressed)
            UpdateSelect(true);
    }

    public override void OnClick_Lock() {
        // Does nothing when no handler has been set.
        if (onListItemClickHandler != null)
            onListItemClickHandler(m_rank_data);
    }
}
