public class WeddingRoomPlayerInfoUI : UnityEngine.MonoBehaviour {
    private const int PlayerNameLen = 7;
    public UITexture mTexHeadIcon;
    public UISprite mSpHeadIconDef;
    public UILabel mLbPlayerName;
    public UILabel mLbLevel;
    public UILabel mLbRankLevel;
    private long mAccid;
    private string mHeadIconUrl;

    public void SetData(long accid, string headIcon_url, string player_name, int level, int rank_level) {
    }

    private void LoadHeadImageCallback(bool suc, UnityEngine.Texture tex, object param) {
    }

    private void HeadIconLoaded(string path, string name, object obj, object param) {
    }
}
