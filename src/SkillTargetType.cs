/// <summary>
/// An enumeration of skill target types that declares no members.
/// </summary>
public enum SkillTargetType
{

}
