using System.Collections.Generic;

/// <summary>
/// Wraps a list of VersusListItemUIInf rows.
/// </summary>
public class VersusListUIResult
{
	public List<VersusListItemUIInf> mVersusListItems;
}
