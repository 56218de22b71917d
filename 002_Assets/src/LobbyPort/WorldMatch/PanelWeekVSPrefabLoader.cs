/// <summary>
/// An empty subclass that reuses the complex-parameter panel loader unchanged.
/// </summary>
public class PanelWeekVSPrefabLoader : PanelPrefabComplexParamLoader
{
}
