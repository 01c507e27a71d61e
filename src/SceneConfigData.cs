/// <summary>
/// An empty class with no members of its own.
/// </summary>
public class SceneConfigData
{
}
