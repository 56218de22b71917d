using Common.Plugins;

public class TuHaoListItem : MonoBehaviourClicker {

    public delegate void OnListItemClickHandler(UIRankData rank_data);
}
