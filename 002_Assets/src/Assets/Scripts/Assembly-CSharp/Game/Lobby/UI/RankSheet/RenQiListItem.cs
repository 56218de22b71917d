using Common.Plugins;

public class RenQiListItem : MonoBehaviourClicker {

    public delegate void OnListItemClickHandler(UIRankData rank_data);

    public UILabel beforeThreePlayerName;
    public UILabel playerName;
    public UISprite crown;
    public UINumSprite rankValue;
    public UINumSprite beforeThreePlayerScore;
    public UILabel playerScore;
    public UISprite backGround;

    public OnListItemClickHandler onListItemClickHandler;
    private UIRankData m_rank_data;
    public void SetData(UIRankData rank_data) {
    }

    public void UpdateSelected(bool is_selected) {
    }

    private void OnPress(bool bIsPressed) {
    }

    public override void OnClick_Lock() {
    }
}
