public enum ItemActionType
{
	None,
}
