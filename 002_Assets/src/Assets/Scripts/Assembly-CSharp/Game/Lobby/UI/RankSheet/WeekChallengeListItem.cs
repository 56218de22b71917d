using Common.Plugins;

public class WeekChallengeListItem : MonoBehaviourClicker {

    public delegate void OnListItemClickHandler(UIRankData rank_data);
}
