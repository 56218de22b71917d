/// <summary>
/// Relative paths for the action, camera and curve config files and the action sequence folder;
/// ACTION_INGAME_CFG_PATH starts null.
/// </summary>
public static class BundlePath
{
    public static string ACTION_CFG_PATH = "config/ActionMapper.txt";
    public static string ACTION_INGAME_CFG_PATH;
    public static string ACTION_SEQ_PATH = "action/";
    public static string CAMERA_CFG_PATH = "config/CameraConfig.txt";
    public static string CURVE_CFG_PATH = "config/CurveConfig.txt";
}
