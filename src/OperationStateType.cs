/// <summary>
/// Declares an enum with no named members, so it has no listed values.
/// </summary>
public enum OperationStateType
{

}
