/// <summary>
/// Keeps one shared GameWorld, created on the first read of Instance and returned on every later
/// read, with a public m_ActionMng field.
/// </summary>
public class GameWorld
{
    static GameWorld sInstance = null;

    public ActionMng m_ActionMng;

    public static GameWorld Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new GameWorld();
            }
            return sInstance;
        }
    }
}
