/// <summary>
/// Callback taking a name, a resource string, a success flag and the caller's param.
/// </summary>
public delegate void AssetBundleCallback(string name, string res, bool suc, object param);
