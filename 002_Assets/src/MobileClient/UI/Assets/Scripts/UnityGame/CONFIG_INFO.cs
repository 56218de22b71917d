/// <summary>
/// Names eight configuration categories, numbered 0 (Pass) to 7 (Fallback).
/// </summary>
public enum CONFIG_INFO
{
    Pass,
    Login,
    Music,
    Sound,
    Shake,
    Stage,
    Player,
    Fallback,
}
