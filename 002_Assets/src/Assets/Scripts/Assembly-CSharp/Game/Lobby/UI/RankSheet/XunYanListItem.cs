using Common.Plugins;

public class XunYanListItem : MonoBehaviourClicker {

    public delegate void OnListItemClickHandler(UIRankData rank_data);
}
