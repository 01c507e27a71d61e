/// <summary>
/// Declares an enum with no named members or values of its own.
/// </summary>
public enum PlayCircleType
{

}
