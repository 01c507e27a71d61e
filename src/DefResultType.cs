public enum DefResultType
{

}
