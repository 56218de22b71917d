/*
 * Adds null-tolerant label text and URL image loading to UI controls.
 */
using UnityEngine;

// 界面控件的便捷方法
public static class UIComponentExtension {

	// 控件可能没有挂上，有才设置文字
	public static void TrySetComponentText(this UILabel label, string text) {
		if (label != null) {
			label.text = text;
		}
	}

	// 按地址加载头像等网络图片 (ResourceManager 给出 web: 的文件)，完成后回调；没有地址或取不到文件时回调加载失败，调用方显示默认图片
	public static void LoadImage(this UITexture texture, string url, OnHeadImageLoaded callback, object param) {
		if (string.IsNullOrEmpty(url)) {
			// Calls back synchronously, before any loading starts.
			callback(false, null, param);
			return;
		}
		ResourceManager.Instance.CreateResource(url, delegate(string path, string name, object obj, object p) {
			// 图片是空白占位
			Texture2D tex = obj is TextAsset ? new Texture2D(0, 0) : null;
			callback(tex != null, tex, param);
		});
	}
}
