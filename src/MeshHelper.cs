/// <summary>
/// Holds two nested classes, neither of which declares any members.
/// </summary>
public class MeshHelper
{
	public class MeshInfo
	{
	}
	public class SkinnedMeshInfo
	{
	}
}
