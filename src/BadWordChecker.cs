/*
 * Checks text a player types in. CheckWordLenth cuts it to a maximum length, and checkBadWord
 * reports the first banned word it finds, comparing by ordinal and ignoring case.
 */
using System;

/// <summary>
/// 输入文字的检查：长度上限，和不许出现的词（冒充官方的字样）
/// </summary>
public static class BadWordChecker
{
	/// <summary>不许出现在名字、公告里的词，比较时不分大小写</summary>
	public static readonly string[] BadWords = { "GM", "系统", "官方", "管理员", "客服" };

	/// <summary>超过 _maxLength 个字的部分截掉</summary>
	public static string CheckWordLenth(string _text, int _maxLength)
	{
		// Null comes back as empty; for example, "abcdef" with a maximum of 4 gives "abcd".
		if (string.IsNullOrEmpty(_text) || _text.Length <= _maxLength) return _text ?? string.Empty;
		return _text.Substring(0, _maxLength);
	}

	/// <summary>返回文字里出现的第一个禁用词，没有为 null</summary>
	public static string checkBadWord(string _text)
	{
		if (string.IsNullOrEmpty(_text)) return null;
		for (int i = 0; i < BadWords.Length; i++)
		{
			if (_text.IndexOf(BadWords[i], StringComparison.OrdinalIgnoreCase) >= 0) return BadWords[i];
		}
		return null;
	}
}
