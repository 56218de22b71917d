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

    public void SetData(UIRankData rank_data) {
    }

    public void UpdateSelect(bool bSelected) {
    }

    private void OnPress(bool bIsPressed) {
    }

    public override void OnClick_Lock() {
    }
}
