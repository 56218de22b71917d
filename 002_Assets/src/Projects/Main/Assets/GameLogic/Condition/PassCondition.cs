/*
 * PassCondition is an empty class with only a parameterless constructor and no state.
 */
using DataConfig;
using VelneVia.Services;

public class PassCondition
{

    public PassCondition()
    {
	}
}
