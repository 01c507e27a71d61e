/// <summary>
/// A class named for skill-sound pairs that has no members.
/// </summary>
public class SkillSoundPair
{
}
