/*
 * Downloads the font named after FontAsset and makes it the dynamic font of every UIFont in
 * FixedUIFonts. StartFixFont stores the result callback and requests web:font/ plus that name.
 * When the object arrives each listed UIFont gets it and the callback receives FixDone; a null
 * object reports DownloadFailed. Start creates a hidden failure label, and ShowLoadingHint shows
 * it only for DownloadFailed.
 */
using UnityEngine;

public class FontFixer : MonoBehaviour {

    public Font BuildArial;
    public Font FontAsset;
    public UIFont[] FixedUIFonts;

    private GameObject mLoadingFontHint;
    private FontFixCallback mCallback;

    public delegate void FontFixCallback(FixFontResult r);

    private void Start() {
        InitLoadingFontHint();
    }

    // 下载字体 (FontAsset 的名字), 下好后设给 FixedUIFonts
    public void StartFixFont(FontFixCallback callback) {
        // The callback is stored before the request, so it is in place even if the answer comes
        // back at once.
        mCallback = callback;
        ResourceManager.Instance.CreateResource("web:font/" + FontAsset.name, _ResCallback);
    }

    public enum FixFontResult {
        FixDone,

        DownloadFailed,
    };

    public void InitLoadingFontHint() {
        mLoadingFontHint = new GameObject("LoadingFontHint");
        mLoadingFontHint.transform.parent = transform;
        // The label is created hidden and is shown only through ShowLoadingHint.
        mLoadingFontHint.AddComponent<UILabel>().text = "字体下载失败, 请检查网络后重新启动游戏";
        mLoadingFontHint.SetActive(false);
    }

    public void ShowLoadingHint(FixFontResult r) {
        mLoadingFontHint.SetActive(r == FixFontResult.DownloadFailed);
    }

    private void _ResCallback(string path, string name, object obj, object param) {
        if (obj == null) {
            mCallback(FixFontResult.DownloadFailed);
            return;
        }
        foreach (UIFont font in FixedUIFonts)
            font.dynamicFont = (Font)obj;
        mCallback(FixFontResult.FixDone);
    }
}
