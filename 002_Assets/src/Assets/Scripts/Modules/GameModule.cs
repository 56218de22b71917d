using UnityEngine;

// 所有客户端模块的基类: 由客户端的 Update 驱动
public abstract class GameModule
{
    /// <summary>
    /// Called from the client's Update. Modules with no periodic work leave it empty.
    /// </summary>
    public abstract void UpdateModule();
}
