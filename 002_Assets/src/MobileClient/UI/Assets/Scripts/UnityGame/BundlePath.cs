public static class BundlePath
{
    public static string ACTION_CFG_PATH;
    public static string ACTION_INGAME_CFG_PATH;
    public static string ACTION_SEQ_PATH;
    public static string CAMERA_CFG_PATH;
    public static string CURVE_CFG_PATH;
}
