using UnityEngine;

// 界面控件的便捷方法
public static class UIComponentExtension {

	// 控件可能没有挂上，有才设置文字
	public static void TrySetComponentText(this UILabel label, string text) {
		if (label != null) {
			label.text = text;
		}
	}

	// 按地址加载头像等网络图片，完成后回调；这里没有下载器，回调加载失败，调用方显示默认图片
	public static void LoadImage(this UITexture texture, string url, OnHeadImageLoaded callback, object param) {
		if (callback != null) {
			callback(false, null, param);
		}
	}
}
