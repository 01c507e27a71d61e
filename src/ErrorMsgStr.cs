/// <summary>
/// Empty class; it declares no fields, properties or methods at all.
/// </summary>
public class ErrorMsgStr
{
}
