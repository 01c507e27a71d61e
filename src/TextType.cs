/// <summary>
/// 界面固定文字在 TextReplaceConfig 表中的 ID
/// </summary>
public enum TextType
{
	XUWEI = 58,		//Buff 层数后缀
}
