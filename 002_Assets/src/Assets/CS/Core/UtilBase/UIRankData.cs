public class UIRankData
{
}
