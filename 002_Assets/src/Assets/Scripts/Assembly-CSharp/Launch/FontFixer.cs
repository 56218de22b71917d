using UnityEngine;

public class FontFixer : MonoBehaviour {

    public Font BuildArial;
    public Font FontAsset;
    public UIFont[] FixedUIFonts;

    private GameObject mLoadingFontHint;
    private FontFixCallback mCallback;

    public delegate void FontFixCallback(FixFontResult r);

    private void Start() {
    }

    public void StartFixFont(FontFixCallback callback) {
    }

    public enum FixFontResult {
        FixDone,

        DownloadFailed,
    };

    public void InitLoadingFontHint() {
    }

    public void ShowLoadingHint(FixFontResult r) {
    }

    private void _ResCallback(string path, string name, object obj, object param) {
    }
}
