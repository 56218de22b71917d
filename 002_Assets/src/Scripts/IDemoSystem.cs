// 系统接口: 声音等系统服务
public class IDemoSystem
{
    /// <summary>
    /// Shared instance, created when IDemoSystem is first used.
    /// </summary>
    public static IDemoSystem mSystemInterface = new IDemoSystem();

    public DemoSoundSystem soundSystem = new DemoSoundSystem();
}

/// <summary>
/// Reached as IDemoSystem.mSystemInterface.soundSystem.
/// </summary>
public class DemoSoundSystem
{
    public void unloadMusic(string music_path)
    {
    }
}
