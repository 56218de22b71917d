/// <summary>
/// Shows a player card with the name cut to 7 characters, the level, the rank level and a head
/// icon. The default icon stays up until a texture arrives. LoadImage fetches the image by URL; if
/// that fails, the same string is loaded as a resource through ResourceManager. A successful
/// download counts only if its accid parameter still matches mAccid, and HeadIconLoaded applies a
/// texture only when the path equals the current URL and the object is non-null, so a reused card
/// ignores answers meant for an earlier player.
/// </summary>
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
        mAccid = accid;
        mHeadIconUrl = headIcon_url;
        mLbPlayerName.text = player_name.Length > PlayerNameLen ? player_name.Substring(0, PlayerNameLen) : player_name;
        mLbLevel.text = level.ToString();
        mLbRankLevel.text = rank_level.ToString();
        mSpHeadIconDef.gameObject.SetActive(true);
        mTexHeadIcon.LoadImage(headIcon_url, LoadHeadImageCallback, accid);
    }

    private void LoadHeadImageCallback(bool suc, UnityEngine.Texture tex, object param) {
        // 网络头像取不到时按资源加载
        if (!suc)
            ResourceManager.Instance.CreateResource(mHeadIconUrl, HeadIconLoaded);
        else if ((long)param == mAccid)
            HeadIconLoaded(mHeadIconUrl, null, tex, null);
    }

    private void HeadIconLoaded(string path, string name, object obj, object param) {
        if (path != mHeadIconUrl || obj == null)
            return;
        mTexHeadIcon.mainTexture = (UnityEngine.Texture)obj;
        mSpHeadIconDef.gameObject.SetActive(false);
    }
}
