/// <summary>
/// 角色名规则：1 到 12 个字，只能是汉字、字母和数字
/// </summary>
public static class ActorNameChecker
{
	public const int MaxLength = 12;

	public static bool CheckActorName(string _name)
	{
		// Length counts UTF-16 code units.
		if (string.IsNullOrEmpty(_name) || _name.Length > MaxLength) return false;
		for (int i = 0; i < _name.Length; i++)
		{
			char c = _name[i];
			// U+4E00 to U+9FFF is the CJK Unified Ideographs block; every other character must be
			// an ASCII letter or digit.
			bool cjk = c >= '\u4e00' && c <= '\u9fff';
			if (!cjk && !(c < 128 && char.IsLetterOrDigit(c))) return false;
		}
		return true;
	}
}
