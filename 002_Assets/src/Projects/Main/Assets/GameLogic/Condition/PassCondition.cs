using DataConfig;
using VelneVia.Services;
using CallCenter;

public class PassCondition
{

    public PassCondition()
    {
	}
}
