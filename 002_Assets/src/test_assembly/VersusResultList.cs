/*
 * Holds a list of long versus result ids.
 */
using System.Collections.Generic;

public class VersusResultList
{
	public List<long> versusResultIdsInfos;
}
