/// <summary>
/// An enumeration of skill modes that declares no members.
/// </summary>
public enum SkillMode
{

}
