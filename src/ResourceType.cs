/// <summary>
/// Resource categories; GUI is used when loading the server page prefab.
/// </summary>
public enum ResourceType
{
	FONT,
	GUI,
	TEXTURE,
}
