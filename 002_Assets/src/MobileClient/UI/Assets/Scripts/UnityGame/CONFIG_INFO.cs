public enum CONFIG_INFO
{
}
